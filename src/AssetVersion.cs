/*
 * Pairs an asset name, URL and version number with its loaded AssetBundle and a caching flag.
 */
using UnityEngine;

public class AssetVersion
{
	public string	name;
	public string	url;
	public int		version;

	public AssetBundle	bundle;
	public bool			loadFromCaching;

	public AssetVersion(string name, string url, int version)
	{
		this.name = name;
		this.url = url;
		this.version = version;
	}
}
