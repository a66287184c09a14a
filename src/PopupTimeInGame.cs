/*
 * Popup showing how long the user has played in this session, counted from a tick timestamp saved
 * in PlayerPrefs under TimeNowPlayGame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class PopupTimeInGame : MonoBehaviour {

	public Text timeDisplay;
	public Text descr;

	long timeNow;
	long timeInGame=0;
	long currTimePass;

	string title = "Thời gian của bạn trong game:";

	// Use this for initialization
	void Start () {

		descr.text = title;

		timeNow = long.Parse(PlayerPrefs.GetString("TimeNowPlayGame","0"));
		if(timeNow == 0)
			timeNow = DateTime.Now.Ticks;

		// The gap since the saved timestamp is capped by the seconds since app start, so a
		// timestamp saved 50 seconds ago with the app up for 30 seconds adds 30.
		long curr = Math.Min(Timer.calculatingTimePass(timeNow), (long)Time.realtimeSinceStartup);
		if(curr>0){
			timeInGame+=curr;

		}

		timeNow = DateTime.Now.Ticks;

		timeDisplay.text =  Timer.calculatingTimeDisplay(timeInGame, "hh/mm/ss", "","","");
		
	}
	
	// Update is called once per frame
	void Update () {

		currTimePass = Timer.calculatingTimePass(timeNow);//seconds 
		if(currTimePass>0){
			timeInGame += currTimePass;
			timeDisplay.text =  Timer.calculatingTimeDisplay(timeInGame, "hh/mm/ss", "","","");
			
			// timeNow is reset and saved only after at least a second has passed.
			timeNow = DateTime.Now.Ticks;
			PlayerPrefs.SetString("TimeNowPlayGame", ""+timeNow);
		}

	}

	#region STATIC METHODS ==========================
    public static void ShowYourself(){
        Util.createPrefabWithParent("Prefabs/HomeScene/PopupTimeInGame",Util.CanvasPopupPanel);
	}
    #endregion ===================================
}
