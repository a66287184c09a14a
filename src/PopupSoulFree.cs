/*
 * Popup for one hero's free soul claim. On start it asks the server for the claim status and
 * counts the returned remaining wait down locally each frame, and the player may claim only once
 * the count is exactly zero. Server replies arrive through ProcessKEvent. A successful claim
 * writes the hero's new soul total into the user model, refreshes the upgrade scene and closes the
 * popup.
 */
using UnityEngine;
using melrano;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class PopupSoulFree : GameStateListener
{
    public Text labelTime, labelText;
    public Image iconHero;
    /// <summary>
    /// Remaining wait before a claim is allowed, reduced by whatever Timer.calculatingTimePass
    /// reports; zero means the claim is open.
    /// </summary>
    float countDown = 0;
    /// <summary>
    /// Moment the countdown was last advanced; updateTime measures elapsed time from here and then
    /// moves it forward.
    /// </summary>
    DateTime timeNow;
    public int heroId;

    void Start()
    {
        GGHttpRequest.getInstance().soulFreeStatus();
        iconHero.sprite = Util.getSpriteHeroCard(heroId);

    }

   public void updateTime()
   {
       long numberTimeInter = Timer.calculatingTimePass(timeNow.Ticks);
       // Subtracting and then resetting timeNow means each call deducts only the time since the
       // previous call, so no interval is counted twice.
       countDown -= numberTimeInter;
       timeNow = System.DateTime.Now;
       labelTime.text = "" + Timer.calculatingTimeDisplay((int)countDown, "hh/mm/ss", "", "", "");
       labelText.text = "Thời gian nhận \ntàn hồn miễn phí";
       // Clamping to zero matters because soulFreeReceive tests countDown == 0 exactly; a value of
       // -0.4 would otherwise block the claim for good.
       if(countDown <= 0)
       {
           countDown = 0;
           labelText.text = "Nhận tàn hồn \nmiễn phí";
           labelTime.text = "";
       }

   }
	
	// Update is called once per frame
	void Update ()
    {
        // Ticks only while time remains and some time has passed, so the labels are not rewritten
        // every frame.
        if (countDown > 0 && Timer.calculatingTimePass(timeNow.Ticks) > 0)
        {
            updateTime();
        }
	}
    public void CancelReceive()
    {
        Destroy(this.gameObject);
    }
    public void soulFreeReceive()
    {
        if (countDown == 0)
        {
            GGHttpRequest.getInstance().soulFreeReceive(heroId);
        }
        else
        {
            Toast.show("Chưa thể nhận tàn hồn miễn phí", 1.5f);
        }
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.SOUL_FREE_RECEIVE)
        {
            CommonVector response = GGHttpRequest.parse<CommonVector>(data);
            // aLong[0] is the new remaining wait and aLong[1] the hero's updated soul total.
            countDown = response.aLong[0];
            List<int> listId = new List<int>();
            listId.Add(heroId);
            UserModel.User.getHeroSoul(heroId).soul = (int)response.aLong[1];
            PopUpCallHero.ShowYourself(heroId, 1);
            GGHttpRequest.Http.getSoulList();
            // Needs a scene object named Script that carries an UpgradeHeroScene; Find returns
            // null otherwise and this line throws before the popup closes.
            GameObject.Find("Script").GetComponent<UpgradeHeroScene>().refeshSoul();
            Destroy(this.gameObject);
        }
        else if (eventId == XConstant.SOUL_FREE_STATUS)
        {
            CommonVector response = GGHttpRequest.parse<CommonVector>(data);
            countDown = response.aLong[0];
            // Starts the local clock at the reply, so the first updateTime deducts only the time
            // since now.
            timeNow = System.DateTime.Now;
            if (countDown == 0)
            {
                    labelText.text = "Nhận tàn hồn \nmiễn phí";
                    labelTime.text = "";
            }
            else
            {
                updateTime();
            }
        }
    }

}
