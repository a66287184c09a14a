/*
 * Runs a three-reel slot machine panel. initData finds the reels PanelSlot1..3 and asks the server
 * for status. The status reply sets the jackpot and the list of bets. Pulling the handle sends the
 * bet, and the spin reply starts each SlotScript on its card id and sets onSpin. Update then polls
 * the reels until all stop. It then shows the amounts and blinks the highlighted result cards, and
 * after the last blink checks for a jackpot. A separate request fetches the top jackpot winners
 * for a popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using melrano;
using Spine;

public class SlotMachineScript : BasePanel
{
    /// <summary>
    /// True from the moment the spin reply starts the reels until Update sees them all stopped;
    /// while set, the bet cannot change and the handle is ignored.
    /// </summary>
    private bool onSpin = false;

    public Text jackpotLb;
    public Text thuongLb;
    public Text cuocLb;
    public Text coLb;
    /// <summary>
    /// Filled by the spin reply and written to the labels only in ShowSpinResult, after the reels
    /// stop.
    /// </summary>
    private int iJackpot;
    private int iThuong;

    public AudioClip spinAudio;
    public AudioClip winAudio;

    public Image topCover;
    public Spine.Unity.SkeletonGraphic ani;
    public GameObject goHandleUp;
    public GameObject goHandleDown;

    private List<GameObject> lstGoSlot = new List<GameObject>();

    /// <summary>
    /// Filled by the status reply; each reply appends to it. While it is empty, ButtonPlusClick
    /// reports the feature as not open.
    /// </summary>
    public List<int> listBet = new List<int>();

    /// <summary>
    /// Index of the next bet to show; it starts at 1 because the status reply already shows
    /// listBet[0]. With bets 10, 20, 50: a click shows 20 (index 2), the next shows 50 (index 3
    /// wraps to 0), the next shows 10.
    /// </summary>
    int betIndex = 1;

    public override void initData(int idTab)
    {
        ///////  tab MiniGame  ////
        lstGoSlot = new List<GameObject>();
        for (int i = 1; i <= 3; i++)
        {
            GameObject go = transform.Find("Content/GroupSlot/SlotBgr/PanelSlot" + i).gameObject;
            lstGoSlot. Add(go);
        }

        GGHttpRequest.getInstance().slotMachineStatus();
    }

    /// <summary>
    /// Set false by showHighLight while it blinks; PullHandle refuses a new spin until the blinking
    /// sets it back to true.
    /// </summary>
    bool finishHighLight = true;

    /// <summary>
    /// Subscribing here makes the win or jackpot effect hide itself when its animation completes.
    /// </summary>
    void Start()
    {
        ani.AnimationState.Complete += AnimationEndListener;
        ani.gameObject.SetActive(false);
    }

    /// <summary>
    /// Polls every reel each frame; the first reel still spinning ends the check for that frame.
    /// </summary>
    void Update()
    {
        if(onSpin)
        {
            bool allSpinFinished = true;
            foreach (GameObject goSlot in lstGoSlot)
            {
                SlotScript slotScript = goSlot.GetComponent<SlotScript>();
                if (slotScript.IsSpinning())
                {
                    allSpinFinished = false;
                    break;
                }
            }

            // onSpin is cleared first, so this block runs once per spin; the result display and
            // the blinking then start together.
            if (allSpinFinished)
            {
                onSpin = false;
                topCover.gameObject.SetActive(false);
                    StartCoroutine(ShowSpinResult());

                StartCoroutine(showHighLight());
            }

        }
    }

    public void AnimationEndListener(TrackEntry track)
    {
        Debug.Log(string.Empty + track.ToString());
        this.ani.gameObject.SetActive(false);
    }

    /// <summary>
    /// Cycles the bet label through listBet in order, wrapping to the start.
    /// </summary>
    public void ButtonPlusClick()
    {
        if(listBet.Count > 0)
        {
            if (!onSpin)
            {
                cuocLb.text = "" + listBet[betIndex];
                ++betIndex;
                if (betIndex >= listBet.Count)
                {
                    betIndex = 0;
                }
            }
            else
            {
                Toast.show("Chưa kết thúc lượt quay", 1.5f);
            }
        }
        else
        {
            Toast.show("Chức năng chưa mở", 1.5f);
        }


    }

    public void infoBtnClick()
    {
        Util.createPrefabWithParent("Prefabs/Scene/MiniGame/PopupSlotTut", Util.CanvasPopupPanel);
    }

    public void jackpotExplain()
    {
        string msg = "Jackpot: mỗi khi có thành viên quay, 1 phần vàng sẽ được trích vào Jackpot, số vàng này cứ tăng dần cho đến khi có người ăn được Jackpot.";
        PopupConfirm.showYourSelf(msg, string.Empty, "Đóng", null, null, null, null);
    }

    // Push Handle
    public void PullHandle()
    {
        // The bet is read back from the label. A label that is not a number gives the not-open
        // toast, and a bet of zero or less gives the must-be-positive toast.
        if (!onSpin && finishHighLight)
        {
            int bet;
            if (int.TryParse(cuocLb.text.ToString(), out bet))
            {
                if (bet <= 0)
                {
                    Toast.show("Tiền cược phải lớn hơn 0!", 1.5f);
                }
                else
                {
                    StartCoroutine(PullHandleDelay());
                }
            }
            else
            {
                Toast.show("Chức năng chưa mở", 1.5f);
            }
        }
    }

    /// <summary>
    /// Shows the handle down for 0.1 s and sends the spin on the down frame, then puts the handle
    /// back up 0.1 s later.
    /// </summary>
    IEnumerator PullHandleDelay()
    {
        goHandleUp.SetActive(true);
        goHandleDown.SetActive(false);
        yield return new WaitForSeconds(.1f);
        goHandleUp.SetActive(false);
        goHandleDown.SetActive(true);
        MachineSpin();
        yield return new WaitForSeconds(.1f);
        goHandleUp.SetActive(true);
        goHandleDown.SetActive(false);
    }

    /// <summary>
    /// Clears the prize label and sends the bet shown on the label; the reply arrives in
    /// ProcessKEvent as SLOT_MACHINE_QUAY.
    /// </summary>
    private void MachineSpin()
    {
        thuongLb.text = "0";
        GGHttpRequest.getInstance().slotMachineQuay(int.Parse(cuocLb.text));
    }

    /// <summary>
    /// The gold label reads UserModel gold, which the spin reply has already replaced with the
    /// server's value.
    /// </summary>
    IEnumerator ShowSpinResult()
    {
        jackpotLb.text = iJackpot + "";
        coLb.text = UserModel.User.baseInfo.gold + "";
        thuongLb.text = iThuong + "";

        if (iThuong > 0)
        {
            GGSoundManager.Sound.playSFX(winAudio, false);
            this.ani.gameObject.SetActive(true);
            this.ani.AnimationState.SetAnimation(0, "Normal", false);
            yield return new WaitForSeconds(1.2f);
        }
    }

    /// <summary>
    /// aLong[3..5] are the three reel card ids. All three are highlighted when they are equal, or
    /// when each lies in 5..7: 5,7,6 gives true, and 5,8,6 gives false.
    /// </summary>
    bool isHightLightAll(CommonVector cv)
    {
        bool kq = false;

        if (cv.aLong[3] == cv.aLong[4] && cv.aLong[3] == cv.aLong[5])
        {
            kq = true;
        }
        else if (cv.aLong[3] >= 5 && cv.aLong[3] <= 7 && cv.aLong[4] >= 5 && cv.aLong[4] <= 7 && cv.aLong[5] >= 5 && cv.aLong[5] <= 7)
        {
            kq = true;
        }
        return kq;
        }

    /// <summary>
    /// Four rounds, each hiding the highlighted result cards for 0.1 s and then showing them again
    /// after 0.1 s, about 0.8 s in all. Only the last round restores finishHighLight and checks for
    /// a jackpot.
    /// </summary>
    IEnumerator showHighLight()
    {
        for (int i = 0; i < 4; ++i)
        {
            finishHighLight = false;
            yield return new WaitForSeconds(.1f);

            foreach (GameObject goSlot in lstGoSlot)
            {
                SlotScript slotScript = goSlot.GetComponent<SlotScript>();
                if (slotScript.isHighLight)
                {
                    slotScript.goCardResult.gameObject.SetActive(false);
                }
            }

            yield return new WaitForSeconds(.1f);

            foreach (GameObject goSlot in lstGoSlot)
            {
                SlotScript slotScript = goSlot.GetComponent<SlotScript>();
                if (slotScript.isHighLight)
                {
                    slotScript.goCardResult.gameObject.SetActive(true);
                }
            }

            if (i == 3)
            {
                finishHighLight = true;
                hitJackPot();
            }

        }
    }

    /// <summary>
    /// A hit needs every reel's result card to have id 1; the first other id stops the loop with
    /// false.
    /// </summary>
    void hitJackPot()
    {
        bool isHit = false;
        foreach (GameObject goSlot in lstGoSlot)
        {
            SlotScript slotScript = goSlot.GetComponent<SlotScript>();

            CardSpinScript cardScript = slotScript.goCardResult.GetComponent<CardSpinScript>();
            if (cardScript.getCardId() == 1)
            {
                isHit = true;
            }
            else
            {
                isHit = false;
                break;
            }
        }

        if (isHit)
        {
            PopupConfirm.showYourSelf("Bạn vừa trúng Jackpot " +UIText.StringColor( iThuong + " vàng","yellow") +" Jackpot sẽ được đưa về mức tối thiểu.", string.Empty, "Đóng", null, null, null, null);
            this.ani.gameObject.SetActive(true);
            ani.AnimationState.SetAnimation(0, "Jackpot", false);
        }
    }

	/// <summary>
	/// The reply is handled by the SLOT_MACHINE_TOP branch of ProcessKEvent.
	/// </summary>
	public void topJackpot(){
		GGHttpRequest.getInstance().slotMachineTop ();
	}

    public override void ProcessKEvent(int actionId, byte[] data)
    {
        base.ProcessKEvent(actionId, data);

        // aLong[0] is the jackpot and the rest are bet amounts. For example [5000, 10, 20, 50]
        // shows jackpot 5000, adds bets 10, 20, 50 and puts 10 on the label.
        if (actionId == XConstant.SLOT_MACHINE_STATUS)
        {
            CommonVector cv = GGHttpRequest.parse<CommonVector>(data);

            jackpotLb.text = cv.aLong[0] + "";
            cv.aLong.RemoveAt(0);
            for (int i = 0; i < cv.aLong.Count; i++)
            {
                listBet.Add((int)cv.aLong[i]);
            }
            cuocLb.text = listBet[0] + "";
            coLb.text = UserModel.User.baseInfo.gold + "";
        }
        else if (actionId == XConstant.SLOT_MACHINE_QUAY) // quay
        {
            // The bet is taken from local gold only if it can be paid, and the label is updated;
            // the server's gold from aLong[1] then replaces that value below.
            if(UserModel.User.baseInfo.gold >= int.Parse(cuocLb.text))
            {
                UserModel.User.baseInfo.gold -= int.Parse(cuocLb.text);
            }

            coLb.text = UserModel.User.baseInfo.gold + "";

            // Layout: aLong[0] is the jackpot, [1] the player's gold, [2] the prize, and [3..5]
            // the card id for each reel.
            CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
            iJackpot = (int)cv.aLong[0];
            UserModel.User.baseInfo.gold = (int)cv.aLong[1];
            iThuong = (int)cv.aLong[2];

            // Starts at 3 so that the reels, in lstGoSlot order, take their ids from aLong[3], [4]
            // and [5].
            int iSpin = 3;
            GGSoundManager.Sound.playSFX(spinAudio, false);

            bool isHighlightAll = false;

            foreach (GameObject goSlot in lstGoSlot)
            {
                // The all-highlight test runs once, on the first reel, and its answer is reused
                // for the other two.
                if (iSpin == 3)
                {
                    isHighlightAll = isHightLightAll(cv);
                }

                SlotScript slotScript = goSlot.GetComponent<SlotScript>();
                if (isHighlightAll)
                {
                    slotScript.Spin((int)cv.aLong[iSpin], true);
                }
                else if (cv.aLong[iSpin] == 10)
                {
                    slotScript.Spin((int)cv.aLong[iSpin], true);
                }
                else
                {
                    slotScript.Spin((int)cv.aLong[iSpin], false);
                }
                iSpin++;
            }
            // Hands control to Update, which waits for all reels to stop.
            onSpin = true;
        }
        else if (actionId == XConstant.SLOT_MACHINE_TOP)
        {

            // aString[0] is the jackpot text. Winner names start at aString[1] and pair with
            // aLong[i], and the rank is i+1.
            CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
			List<TopJackModel> temp = new List<TopJackModel>();
			string strJackpot = cv.aString [0];
            for (int i = 0; i < cv.aLong.Count; i++)
            {
				TopJackModel topJackModel = new TopJackModel();
				topJackModel.stt = i+1;
				topJackModel.name = cv.aString[i+1];
				topJackModel.gold = (int)cv.aLong[i];
				Debug.Log("name: "+cv.aString[i]+"| "+(int)cv.aLong[i]);
				temp.Add (topJackModel);
            }
			if (temp.Count > 0) {
				PopupTopJackpot.showYourself (temp, strJackpot);
			} else {
				Toast.show("Chưa có ai trúng jackpot", 1.5f);
			}

        }
    }
}
