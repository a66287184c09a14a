/*
 * Plain data record of integer and text fields for one clan spirit entry.
 */
using UnityEngine;

public class ClanSpiritModel
{
	public int id;
	public int num_soul;
	public int hero_id;
	public int mll;
	public int cup;
	public int star;
	public int key;
	public string mapname;
	public string content;
}
