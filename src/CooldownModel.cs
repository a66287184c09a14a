/*
 * Lazy singleton holding the last loaded scene name; recreateModel swaps in a fresh, empty
 * instance.
 */
using UnityEngine;

public class CooldownModel
{
	private static CooldownModel instane;
	
	public string lastLoadedScene = "";
	
	public static CooldownModel getInstane() {
		if(instane == null) {
			instane = new CooldownModel();
		}
		return instane;
	}
	
	public static void recreateModel() {
		instane = new CooldownModel();
	}
}
