/*
 * A row showing a title and a description string.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemVip : MonoBehaviour {
	public Text labelTitle, desc;
	public void initData(string title, string desc){
		this.labelTitle.text = title;
		this.desc.text = desc;
	}
}
