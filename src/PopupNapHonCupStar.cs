/*
 * Lets the player feed an ItemModel either hero souls (typeActive 1) or a trophy or uydanh amount
 * (typeActive 2 or 3), then sends the total to the server. initData sets up the visible group and
 * labels for the typeActive. For souls it fills a scroll list of heroes with soul above zero,
 * first requesting the soul list when UserModel.getAllSoul is false. Each tap on a hero moves one
 * soul into listSoulTmp, and each onAdd adds minpay to progress_starcup. advanceInfo runs every
 * frame to draw progress and sets isStopClick once soulTotal is reached. onNap asks for
 * confirmation, sendData posts the request, and ProcessKEvent applies the reply and resets the
 * pending amounts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using melrano;

public class PopupNapHonCupStar : GameStateListener
{
    public Text Title;
    public Text nameItem;
    public Text level;

    public Text progress;
    public Image ProgressFull;
    public GameObject GroupHon;
    public GameObject GroupCupStar;

    public Text lTotalTitle;
    public Text lTotalQty;
    public Text lMinpayTitle;
    public Text lMinpayQty;

    public Image sTotalIcon;
    public Image sMinpayIcon;

    /// <summary>
    /// Amount added per onAdd press; set only when typeActive is above 1.
    /// </summary>
    private int minpay = 0;
	private int totalStarCup;
    /// <summary>
    /// Pending trophy or uydanh amount not yet sent; reset to 0 by the FEED_STARCUP reply.
    /// </summary>
    private int progress_starcup = 0;
	
	public GameObject AddCupStarBtn;

    public HorizontalPoolGroup scrollSoul;
    /// <summary>
    /// Shallow copies of heroes that still have souls; naphon decrements these and removes a hero
    /// at zero.
    /// </summary>
    public List<object> listSoul = new List<object>();
	/// <summary>
	/// One entry per hero id, with soul holding how many of that hero's souls were picked; sendData
	/// reads it.
	/// </summary>
	public List<object> listSoulTmp = new List<object>();
    private int progress_soul = 0;

    public Text lButton;

    private string msg = string.Empty;
    private int id;
    /// <summary>
    /// Set by advanceInfo when progress reaches soulTotal; it blocks both onAdd and naphon.
    /// </summary>
    private bool isStopClick;

    private ItemModel itemCache;

    public OnPublicNoDataCallback callback;

    public void initData(ItemModel mItem)
    {
        itemCache = mItem;

        id = mItem.id;

        nameItem.text = mItem.name;

        level.text = "Level: " + mItem.level;

        isStopClick = false;

        if (mItem.typeActive == 1)
        {
            Util.showGo(GroupHon);
            Util.hideGo(GroupCupStar);
			Util.hideGo(AddCupStarBtn);
            // Every cell is an ItemHeroUI, and clicking it calls naphon with that cell's
            // HeroModel.
            scrollSoul.howToUseCellData(delegate (GameObject go, object data)
            {
				var script = go.GetComponent<ItemHeroUI>();
                script.InitData((HeroModel)data);

				script.onclickCB = naphon;
            });

            advanceInfo();

            if (!UserModel.getInstance().getAllSoul)
            {
                // The list is built later, when the LIST_SOUL event reaches ProcessKEvent.
                GGHttpRequest.Http.getSoulList();

            }
            else
            {
                initCloneHero();
            }
        }
        else if (mItem.typeActive > 1)
        {
            Util.hideGo(GroupHon);
            Util.showGo(GroupCupStar);
			Util.showGo(AddCupStarBtn);

            // Amount per hour of the item's time, truncated to int, e.g. soulTotal 100 and
            // timeTotal 7200 give 3600*100/7200 = 50.
            minpay = (int)(3600 * mItem.soulTotal / mItem.timeTotal);
            lMinpayQty.text = "" + minpay;
        }

        switch (mItem.typeActive)
        {
            case 1:
                Title.text = "Nạp Hồn";
                lButton.text = "Nạp Hồn";
                msg = "Bạn sẽ mất những tàn hồn này khi nạp.";
                break;
            case 2:
                sTotalIcon.sprite = Util.createSprite("Images/HomeScene/icon_tropy");
                sMinpayIcon.sprite = Util.createSprite("Images/HomeScene/icon_tropy");
                // The total is read from baseInfo.trophy for type 2 and from baseInfo.uydanh for
                // type 3.
                totalStarCup = UserModel.getInstance().baseInfo.trophy;

                Title.text = "Nạp Cúp";
                lButton.text = "Nạp Cúp";
                lTotalTitle.text = "Tổng số Cúp";
                lTotalQty.text = "" + totalStarCup;
                lMinpayTitle.text = "Số Cúp một lần nạp";
                msg = "Bạn sẽ mất số cúp này khi nạp.";
                break;
            case 3:
                sTotalIcon.sprite = Util.createSprite("Images/Common/Icon/star");
                sMinpayIcon.sprite = Util.createSprite("Images/Common/Icon/star");
				totalStarCup = UserModel.getInstance().baseInfo.uydanh;
                Title.text = "Nạp Sao";
                lButton.text = "Nạp Sao";
                lTotalTitle.text = "Tổng số Sao";
                lTotalQty.text = "" + totalStarCup;
                lMinpayTitle.text = "Số Sao một lần nạp";
                msg = "Bạn sẽ mất số sao này khi nạp.";
                break;
        }

        GetComponent<TweenPopup>().onShow();
    }

    public void advanceInfo()
    {
        ItemModel id_item = UserModel.getInstance().getItem(id);

        if (id_item.typeActive > 1)
        {
            int progressLocal;

            if (id_item.timeExp > 0)
            {
                // check at local
                int hourLocal = (int)(id_item.timeTotal - id_item.timeExp.Time) / 3600;
                int minpay1h = (int)(3600 * id_item.soulTotal / id_item.timeTotal);
                // r rounds minpay up when the division is not exact, e.g. soulTotal 7 and
                // timeTotal 7200 give 25200/7200 = 3 with a remainder, so r is 4.
                int r = ((3600 * id_item.soulTotal) % id_item.timeTotal) == 0 ? minpay1h : minpay1h + 1;

                progressLocal = progress_starcup + id_item.soulTotal - (r * hourLocal);

            }
            else
            {
                progressLocal = progress_starcup;
            }

			// Progress is clamped to soulTotal and further input is blocked; once it drops below,
			// input is allowed again.
			if (progressLocal >= id_item.soulTotal)
			{
                progressLocal = id_item.soulTotal;
				if(!isStopClick){
					isStopClick = true;
				}
			}else if(isStopClick){
				isStopClick = false;
			}

            progress.text = "" + (progressLocal) + "/" + id_item.soulTotal;
			ProgressFull.fillAmount = (float)(progressLocal) / (float)id_item.soulTotal;
        }
        else if (id_item.typeActive == 1)
        {
            int progressLocal;

            if (id_item.timeExp > 0)
            {
                // check at local
                int hourLocal = (int)(id_item.timeTotal - id_item.timeExp.Time) / 3600;
                int minpay1h = (int)(3600 * id_item.soulTotal / id_item.timeTotal);
                int r = ((3600 * id_item.soulTotal) % id_item.timeTotal) == 0 ? minpay1h : minpay1h + 1;


                progressLocal = progress_soul + id_item.soulTotal - (r * hourLocal);
            }
            else
            {
                progressLocal = progress_soul;
            }

            if (progressLocal >= id_item.soulTotal)
			{
                progressLocal = id_item.soulTotal;
				if(!isStopClick){
					isStopClick = true;
				}
			}else{
				isStopClick = false;
			}

            progress.text = "" + (progressLocal) + "/" + id_item.soulTotal;
			ProgressFull.fillAmount = (float)(progressLocal) / (float)id_item.soulTotal;
        }
    }

    public void onClose()
    {
        GetComponent<TweenPopup>().onHide();
    }

    public void onAdd()
    {
        if(!isStopClick)
        {
            // Only local counters change here; the server sees the amount when sendData runs.
            progress_starcup += minpay;

            lTotalQty.text = "" + (totalStarCup - progress_starcup);
        }
        else
        {
            Toast.show("Đã đầy. Không thể nạp thêm!", 1.5f);
        }
    }

    public void onNap()
    {
        if (itemCache.typeActive > 1)
        {
            // Nothing is sent until at least one onAdd has raised the pending amount.
            if (progress_starcup > 0)
            {
                PopupConfirm.showYourSelf(msg + " Bạn có chắc chắn không?", "Đồng ý", "Hủy", delegate (object data) {
                    sendData();
                });
            }
            else
            {
                Toast.show("Số lượng nạp không đủ", 1.5f);
            }
        }
        else if (itemCache.typeActive == 1)
        {
            // Soul feeding asks for confirmation even with nothing picked; sendData then shows a
            // toast instead of posting.
            PopupConfirm.showYourSelf(msg + " Bạn có chắc chắn không?", "Đồng ý", "Hủy", delegate (object data)
            {
                sendData();
            });
        }
    }

    public void initCloneHero()
    {
        // Rebuilding clears picks not yet sent, so a LIST_SOUL arrival discards earlier taps.
        listSoul.Clear();
		listSoulTmp.Clear();
        progress_soul = 0;

        foreach (KeyValuePair<int, HeroModel> entry in UserModel.getInstance().dataHeroSoul)
        {
            if (entry.Value.soul > 0)
            {
                listSoul.Add(entry.Value.ShallowCopy());
            }
        }

        scrollSoul.setAdapter(listSoul);
    }

    public void naphon(object objData)
    {
        HeroModel model = (HeroModel)objData;
		if(!isStopClick){
			progress_soul++;
			addSoulTmp(model);
			// A hero leaves the list once its last soul is used, and the scroll view is re-bound
			// to the changed list.
			if (model.soul == 0)
			{
				listSoul.Remove(model);
			}
			scrollSoul.setAdapter(listSoul,false);
		}else{
			Toast.show("Hồn khí đầy. Không thể nạp thêm!",1.5f);
		}
    }

	// add tam de gui data 
	private void addSoulTmp(HeroModel mSoul){
		bool check = false;
		for(int i=0; i< listSoulTmp.Count;i++){
			HeroModel temp = (HeroModel)listSoulTmp[i];
			if(mSoul.id == temp.id){
				temp.soul++;
				check = true;
				break;
			}
		}
		if(!check){
			HeroModel temp = mSoul.ShallowCopy();
			temp.soul = 1;
			listSoulTmp.Add(temp);
		}

		mSoul.soul--;
	}

    private void sendData()
    {
        if (itemCache.typeActive > 1)
        {
            ItemModel id_item = UserModel.getInstance().getItem(id);
            // The item's current typeActive from UserModel tells the server which currency to
            // feed.
            GGHttpRequest.getInstance().feed_starcup(id, progress_starcup, id_item.typeActive);
        }
        else if (itemCache.typeActive == 1)
        {
            // Parallel arrays: soul_id[i] and soul_qty[i] come from the same listSoulTmp entry.
            int[] soul_id = new int[listSoulTmp.Count];
            int[] soul_qty = new int[listSoulTmp.Count];
            for (int i = 0; i < listSoulTmp.Count; i++)
            {
                HeroModel hero = (HeroModel)listSoulTmp[i];
                soul_id[i] = hero.id;
                soul_qty[i] = hero.soul;
            }

			if(soul_id.Length == 0){
				Toast.show("Bạn cần phải dùng tàn hồn để nạp hồn",1.5f);
			}else{
				GGHttpRequest.getInstance().feed_soul(id, soul_id, soul_qty);
			}
        }
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        advanceInfo();
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        if (eventId == XConstant.FEED_STARCUP)
        {
            CommonVector cv = GGHttpRequest.parse<CommonVector>(data);
            // FEED_STARCUP reply: aLong[0] is the new score, aLong[1] the item's new timeExp,
            // aLong[2] the item id.
            int score = (int)cv.aLong[0];
            long time = cv.aLong[1];

            ItemModel id_item = UserModel.getInstance().getItem((int)cv.aLong[2]);
            id_item.timeExp = (TimeStruct)time;

            switch (id_item.typeActive)
            {
                case 1:
                    break;
                case 2:
                    UserModel.getInstance().baseInfo.trophy = score;
                    totalStarCup = UserModel.getInstance().baseInfo.trophy;
                    break;
                case 3:
                    UserModel.getInstance().baseInfo.uydanh = score;
                    totalStarCup = UserModel.getInstance().baseInfo.uydanh;
                    break;
            }

            // The pending amount is cleared and the total label shows the server score.
            progress_starcup = 0;
            lTotalQty.text = "" + (totalStarCup);

            Toast.show("Nạp thành công!", 1.5f);

            if (callback != null)
            {
                callback();
            }
        }
        else if (eventId == XConstant.LIST_SOUL)
        {
            initCloneHero();
        }
        else if (eventId == XConstant.FEED_SOUL)
        {
            CommonVector cv = GGHttpRequest.parse<CommonVector>(data);

            // FEED_SOUL reply: aLong[0] is the new timeExp and aLong[1] the item id.
            long timeExp = cv.aLong[0];
            int id = (int)cv.aLong[1];

            ItemModel id_item = UserModel.getInstance().getItem(id);
            id_item.timeExp = (TimeStruct)timeExp;

            // Picked souls are cleared, while listSoul keeps the decremented counts the taps
            // already made.
            listSoulTmp.Clear();
            progress_soul = 0;

            Toast.show("Nạp hồn thành công!", 1.5f);
            if (callback != null)
            {
                callback();
            }
        }
    }

    public static void showYourself(ItemModel model, OnPublicNoDataCallback callback = null)
    {
        Object prefab = Util.createPrefab("Prefabs/InventoryScene/PopupNapHonCupStar");

        GameObject popup = Instantiate(prefab) as GameObject;

        popup.transform.SetParent(Util.CanvasPopupPanel);

        popup.GetComponent<PopupNapHonCupStar>().initData(model);

        // Assigned after initData; it is only read later, when a feed reply arrives in
        // ProcessKEvent.
        popup.GetComponent<PopupNapHonCupStar>().callback = callback;
    }
}
