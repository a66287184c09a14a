using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Arena time slot; active slots use the "time" sprite and inactive ones use "time2".
/// </summary>
public class ItemTimeLoiDai : MonoBehaviour {



	public Image bgrItem;
	public Text timeLabel;

	public void initData( string time, bool active){
		timeLabel.text = time;
		if (active) {
			bgrItem.sprite = Util.createSprite("Images/Scene/Battleground/BossBattle/time");		
		} else {
			bgrItem.sprite = Util.createSprite("Images/Scene/Battleground/BossBattle/time2");		
		}
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
