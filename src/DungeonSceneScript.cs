/*
 * Drives a dungeon screen. On start it requests the dungeon status, plus the hero list when
 * UserModel has not loaded every hero, and then rebuilds the screen from server replies handled in
 * ProcessKEvent. Status and battle replies set the countdown, gate number, merchant or enemy view,
 * the player's hero cards and item counts. Merchant replies open a PopupGif whose choice is sent
 * back through buyMerchant. lstCardMe and idHeroMeBattle are shared state: replies fill them,
 * HerosSelected and useItemHp change them, and fillData pushes them to groupCardMe.
 */
using UnityEngine;
using UnityEngine.UI;
using melrano;
using System.Collections.Generic;
public class DungeonSceneScript : BasePanel
{

	// Use this for initialization
	void Start ()
	{
		// Actions are gathered so all requests go out in one sendSomeRequest call; the status
		// action is always added.
		List<Action> listAction = new List<Action> ();
		
		if (!UserModel.getInstance ().getAllHero) {
			listAction.Add (GGHttpRequest.getInstance ().genAction (XConstant.HERO_LIST, null));
		}
		listAction.Add (GGHttpRequest.getInstance ().genAction (XConstant.STATUS_DUNGEON, null));
        if (listAction.Count > 0) {
            GGHttpRequest.Http.sendSomeRequest (listAction);
        }
        
	}

    public GameObject Panel_ChooseHero;
    public GameObject Panel_Attack;

    //ds hero me
    public GroupCardMiniScript groupCardMe;
    public CardHeroAttackScript cardMe;
    
    /// <summary>
    /// Adds five sample cards with hero ids 43 to 47, each at 100 of 100 hp, with only the first
    /// checked. It appends without clearing lstCardMe.
    /// </summary>
    public void TestData()
    {
        for (int i = 0; i < 5; i++)
        {
            CardMiniModel ins = new CardMiniModel();
            ins.idHero = 43+i;
            ins.Hp = 100;
            ins.maxHp = 100;
            if (i == 0)
            {
                ins.isCheck = true;
            }
            else
            {
                ins.isCheck = false;
            }
            lstCardMe.Add(ins);
        }
    }
    /// <summary>
    /// The player's hero cards as the last status reply or TestData left them; useItemHp edits them
    /// in place.
    /// </summary>
    List<CardMiniModel> lstCardMe = new List<CardMiniModel>();
    /// <summary>
    /// Id of the hero the player fights with; it is -1 until a status reply or a card selection
    /// sets it.
    /// </summary>
    int idHeroMeBattle = -1;
    /// <summary>
    /// Holds the last merchant offer remainder or battle reward vector received.
    /// </summary>
    melrano.CommonVector award = new melrano.CommonVector();
    /// <summary>
    /// Runs HerosSelected for every card whose id matches, and so also sends a chooseHeroBattle
    /// request each time. A non-positive id selects nothing.
    /// </summary>
    void selectedHero(int idHero, List<CardMiniModel> lstCard)
    {
        if (idHero > 0)
        {
            for (int i = 0; i < lstCard.Count;i++ )
            {
                CardMiniModel curr = lstCard[i];
                if (curr.idHero == idHero)
                {
                    HerosSelected(curr);
                }
            }
        }
        else
        { }
       
    }

    #region test and set hp
    /// <summary>
    /// The three handlers differ only in item index 0, 1 or 2, and all target the current battle
    /// hero. The result arrives as a USE_ITEM_HP event.
    /// </summary>
    public void UseItemHpClickItem1()
    {
        int iditem = 0;
        GGHttpRequest.getInstance().useItemHp(iditem, idHeroMeBattle);
    }
    public void UseItemHpClickItem2()
    {
        int iditem = 1;
        GGHttpRequest.getInstance().useItemHp(iditem, idHeroMeBattle);
    }
    public void UseItemHpClickItem3()
    {
        int iditem = 2;
        GGHttpRequest.getInstance().useItemHp(iditem, idHeroMeBattle);
    }
    #endregion
    /// <summary>
    /// A null or empty list leaves the group untouched. Otherwise the cards are redrawn with
    /// idCheck checked, and card clicks are routed to HerosSelected.
    /// </summary>
    public void fillData(int idCheck, List<CardMiniModel> lstCardHero)
    {
        if (lstCardHero != null && lstCardHero.Count > 0)
        {
            groupCardMe.initListHero(idCheck, lstCardHero);
            groupCardMe.m_SelectHerosCb = HerosSelected;
        }
    }

    /// <summary>
    /// Sets Hp on every card with the given id to perHp, then redraws the group with the battle
    /// hero checked.
    /// </summary>
    public void useItemHp(int idHero, long perHp)
    {
        for (int i = 0; i < lstCardMe.Count; i++)
        {
            if (lstCardMe[i].idHero == idHero)
            {
                lstCardMe[i].Hp = perHp;
            }
        }

        fillData(idHeroMeBattle, lstCardMe);
    }


    /// <summary>
    /// Shows the card in the battle slot, tells the server about the choice and records the choice
    /// as idHeroMeBattle. A card with Hp 0 is shown as dead.
    /// </summary>
    public void HerosSelected(CardMiniModel HeroCardCheck)
    {
        cardMe.initData(HeroCardCheck);
        GGHttpRequest.getInstance().chooseHeroBattle(HeroCardCheck.idHero);
        idHeroMeBattle = HeroCardCheck.idHero;
        cardMe.setHp(HeroCardCheck.Hp, HeroCardCheck.maxHp);

        if (HeroCardCheck.Hp == 0)
        {
            cardMe.setDead(true);
        }
        else
        {
            cardMe.setDead(false);
        }
    }

    /// <summary>
    /// Remaining-time value from the last status reply. The card, item and reward parts of that
    /// reply are shown only while this value is above zero.
    /// </summary>
    long times = 0;
    public  TimeStruct countDown;
    void Update ()
	{
		// The time passed since countDown.TimeNow is taken off countDown, and both labels are
		// rewritten only while time has passed and the countdown is still positive.
		long realTimePass = Timer.calculatingTimePass(countDown.TimeNow);
        if (realTimePass > 0 && countDown.Time > 0) {
            countDown = countDown - realTimePass;
            Txt_timeCountdown.text = "Kết thúc sau: " + UIText.StringColor ( "" + Timer.calculatingTimeDisplay(countDown.Time,"hh/mm/ss",string.Empty,string.Empty,string.Empty),"green");
			Txt_Time2.text = Timer.calculatingTimeDisplay (countDown.Time, "hh/mm/ss", string.Empty, string.Empty, string.Empty);
		}
	}

	#region UI Event
	public UnityEngine.UI.Text Txt_Item1;
    public UnityEngine.UI.Text Txt_Item2;
    public UnityEngine.UI.Text Txt_Item3;

    public Image Img_Progess_Item4;
    public Image Img_Progess_Item5;
    public Image Img_Progess_Item6;

	public UnityEngine.UI.Text Txt_timeCountdown;
	public UnityEngine.UI.Text Txt_Gate;
	public UnityEngine.UI.Text Txt_NumItem4;
    public UnityEngine.UI.Text Txt_NumItem5;
    public UnityEngine.UI.Text Txt_NumItem6;

    public UnityEngine.UI.Text Txt_Time2;
    public UnityEngine.UI.Image Img_IconHero;
    public UnityEngine.UI.Image Img_ClassType;
    public UnityEngine.UI.Image Img_Background;
    public UnityEngine.UI.Image Img_hp;
    public GameObject heroErmy;
    public GameObject Seller;

    public GameObject Obj_buy;
    public GameObject Obj_attack;

    /// <summary>
    /// Item counts from the status reply: items 1 to 3 are shown as plain numbers, and items 4 to 6
    /// as a count over the matching max.
    /// </summary>
    private int numberItem1;
    private int numberItem2;
    private int numberItem3;
    private int numberItem4;
    private int numberItem5;
    private int numberItem6;

    private int maxItem4;
    private int maxItem5;
    private int maxItem6;

	/// <summary>
	/// Chooses the hero. Show Popup Grid Choose Hero.
	/// </summary>
	public void chooseHero ()
	{
		PopupChooseHeroDungeon.ShowYourself ();
	}

	/// <summary>
	/// Battle in current gate.
	/// </summary>
    public void battle()
    {
        GGHttpRequest.getInstance().getBattleDungeon();
    }

	/// <summary>
	/// Xem hang thuong nhân 
	/// </summary>
	public void xemBuy ()
	{
        GGHttpRequest.getInstance().getListMerchant();
	}

	/// <summary>
	/// Cancels the merchant.
	/// </summary>
	public void cancelMerchant ()
	{
        GGHttpRequest.getInstance().cancelMerchant();
	}

	/// <summary>
	/// Mua hang tren nhan 
	/// </summary>
    public void buyMerchant(int sId)
    {
		Debug.Log ("BUY " + sId);
        GGHttpRequest.getInstance().buyMerchant(sId);
    }
	#endregion

	#region HANDLE EVENT

	/// <summary>
	/// Base handling runs first. Each branch then parses the byte payload into the vector type it
	/// expects for its event id.
	/// </summary>
	public override void ProcessKEvent (int eventId, byte[] data)
	{
		base.ProcessKEvent (eventId, data);

		int isSell = 0;
		// After the heroes are chosen, the status is requested again so the screen reloads from
		// the server.
		if (eventId == XConstant.CHOOSE_HEROES) {
			melrano.CommonVector res = GGHttpRequest.parse<melrano.CommonVector> (data);

			GGHttpRequest.getInstance().getStatusDungeon();
		} else if (eventId == XConstant.USE_ITEM_HP) {
			// The first value is passed as the hero id and the second as that hero's new hp, both
			// cast to int.
			CommonVector data1 = GGHttpRequest.parse<CommonVector> (data);
			int itemType = (int)data1.aLong [0];
			int perHp = (int)data1.aLong [1];
			useItemHp (itemType, perHp);

		} else if (eventId == XConstant.STATUS_DUNGEON) {
			
			ListCommonVector data1 = GGHttpRequest.parse<ListCommonVector> (data);
			// Five vectors are read below, so the reply needs at least five.
			if (data1.aVector.Count >= 5) {
				melrano.CommonVector infoDungeon = data1.aVector [0];			//data1.aVector = [ long tslastHP, int degree, int sell]
				melrano.CommonVector heroBattle  = data1.aVector [1];
				melrano.CommonVector infoForMe = data1.aVector [2];				// data1.aVector = [int HeroId, Hp]
				melrano.CommonVector listItem = data1.aVector [3];				//data1.aVector = [int i1, int i2, int i3, int i4, int maxI4, int i5, int maxI5, int i6, int maxI6]
				melrano.CommonVector reward = data1.aVector[4];
				if (infoDungeon.aLong.Count >= 3) {
					times = infoDungeon.aLong [0];
					countDown = (TimeStruct)times;
					if (times >= 0 && countDown.Time > 0) {
						Txt_timeCountdown.text = "Kết thúc sau: " + UIText.StringColor ("" + Timer.calculatingTimeDisplay (countDown.Time, "hh/mm/ss", string.Empty, string.Empty, string.Empty), "green");
						Txt_Time2.text = Timer.calculatingTimeDisplay (countDown.Time, "hh/mm/ss", string.Empty, string.Empty, string.Empty);
					}

					int numGate = (int)infoDungeon.aLong [1];
					isSell = (int)infoDungeon.aLong [2];
					Txt_Gate.text = "Dễ: " + numGate;

					// A sell flag of 0 shows the merchant and the buy button; any other value
					// shows the enemy and the attack button.
					if (isSell == 0) {
						Util.showGo (Seller);
						Util.hideGo (heroErmy);
						Util.showGo (Obj_buy);
						Util.hideGo (Obj_attack);
					} else {
						Util.hideGo (Seller);
						Util.showGo (heroErmy);
						Util.hideGo (Obj_buy);
						Util.showGo (Obj_attack);
					}

				}

				// When no time is left, the cards, items and reward in this reply are all skipped.
				if (times > 0) {
					// An empty per-player vector means no heroes are chosen yet, so the choose
					// panel is shown instead of the attack panel.
					if (infoForMe.aLong.Count == 0) {
						Util.showGo (Panel_ChooseHero);
						Util.hideGo (Panel_Attack);
					} else {
						Util.hideGo (Panel_ChooseHero);
						Util.showGo (Panel_Attack);

						lstCardMe.Clear();

						// Values come in pairs of hero id and hp. For example, [12,80,15,100]
						// gives two cards: 12 with hp 80, checked, and 15 with hp 100. maxHp is
						// set to 100 for every card.
						for (int i = 0; i < infoForMe.aLong.Count; i += 2)
						{
							CardMiniModel ins = new CardMiniModel();
							ins.idHero = (int)infoForMe.aLong[i];
							ins.Hp = infoForMe.aLong[i + 1];
							ins.maxHp = 100;
							if (i == 0)
							{
								ins.isCheck = true;
							}
							else
							{
								ins.isCheck = false;
							}
							lstCardMe.Add(ins);
						}

						int iHeroResId = -1;
						// Index 0 holds the battle hero id and index 2 its hp, so a non-empty
						// vector needs at least three values. The hp over 100 becomes the bar
						// fill, so 40 fills 0.4.
						if (heroBattle.aLong.Count > 0) {
							idHeroMeBattle = (int)heroBattle.aLong[0];
							int curHp = (int)heroBattle.aLong[2];
							Img_hp.fillAmount = curHp / 100f;

							iHeroResId = 67;
							selectedHero(idHeroMeBattle,lstCardMe);
						}
						
                        // Redraws all cards and checks the one whose id equals idHeroMeBattle;
                        // none is checked while it is still -1.
                        fillData(idHeroMeBattle, lstCardMe);
						// The icon, class badge and background follow the hero looked up by
						// iHeroResId. The badge is shown and set only for a positive class type.
						HeroModel hero = GGDataBase.getInstanse ().getHero (iHeroResId);
						Img_IconHero.sprite = Util.getSpriteHeroCard (hero.id);
						int classType = hero.classType;
						if (classType > 0) {
							Util.showGo (Img_ClassType.gameObject);
							Img_ClassType.sprite = Util.getClassType (classType);
							Img_Background.sprite = Util.getSpriteBgrClassType (classType);
						}
					}

					// Values are read from the front and removed in the order the listItem comment
					// gives: counts for items 1 to 3, then a count and max for each of items 4, 5
					// and 6. The vector is changed in place.
					for (int i = 0; i < listItem.aLong.Count; i++) {

						numberItem1 =(int) listItem.aLong [0];
						listItem.aLong.RemoveAt (0);
						
						numberItem2 =(int) listItem.aLong [0];
						listItem.aLong.RemoveAt (0);

						numberItem3 =(int) listItem.aLong [0];
						listItem.aLong.RemoveAt (0);
						
						numberItem4 =(int) listItem.aLong [0];
						listItem.aLong.RemoveAt (0);
						
						maxItem4 = (int)listItem.aLong [0];
						listItem.aLong.RemoveAt (0);
						
						numberItem5 = (int)listItem.aLong [0];
						listItem.aLong.RemoveAt (0);
						
						maxItem5 = (int)listItem.aLong [0];
						listItem.aLong.RemoveAt (0);
						
						numberItem6 = (int)listItem.aLong [0];
						listItem.aLong.RemoveAt (0);
						
						maxItem6 = (int)listItem.aLong [0];
					}

					Txt_Item1.text = "" + numberItem1;
					Txt_Item2.text = "" + numberItem2;
					Txt_Item3.text = "" + numberItem3;
					// The bars and count labels for items 4 to 6 update only when all three maxima
					// are non-zero, which avoids a division by zero. For example, 3 of 10 fills
					// 0.3 and reads "3/10".
					if (maxItem4 != 0 && maxItem5 != 0 && maxItem6 != 0) {
						Img_Progess_Item4.fillAmount = ((float)numberItem4 / (float)maxItem4);
						Img_Progess_Item5.fillAmount =  ((float)numberItem5 / (float)maxItem5);
						Img_Progess_Item6.fillAmount =  ((float)numberItem6 / (float)maxItem6);

						Txt_NumItem4.text =  "" + numberItem4 + "/" + maxItem4;
						Txt_NumItem5.text = "" + numberItem5 + "/" + maxItem5;
						Txt_NumItem6.text = "" + numberItem6 + "/" + maxItem6;
					}

                    // Only a non-empty reward vector opens the reward popup.
                    if (reward.aLong.Count > 0)
                    {
                        PopupGif.ShowYourself(reward, false);
                    }
                    else
                    { }
					//gif end battle
				} else {

				}
			}
		}else if (eventId == XConstant.CANCEL_MERCHANT) {
			//update MAP
			Util.hideGo (Seller);
			// Dropping the merchant switches straight to the enemy and attack view without waiting
			// for a status reply.
			Util.showGo (heroErmy);
			Util.hideGo (Obj_buy);
			Util.showGo (Obj_attack);
		} else if (eventId ==  XConstant.LIST_MERCHANT) {
			
			// The first vector starts with the item id, the quantity, and two values passed on as
			// itembyCoin and itembycross. Once these four are removed, the rest of the vector
			// becomes award.
			ListCommonVector listInfo = GGHttpRequest.parse<ListCommonVector>(data);
			CommonVector infoMerchant = listInfo.aVector [0];
			if (infoMerchant.aLong.Count >= 4) {
				
				int resIdItemBuy = (int)infoMerchant.aLong [0];
				int quantityBuy = (int)infoMerchant.aLong [1];
				int itembyCoin = (int)infoMerchant.aLong [2];
				int itembycross = (int)infoMerchant.aLong [3];
                Debug.Log("aaaa: " + resIdItemBuy + "|" + quantityBuy + "|" + itembyCoin + "|" + itembycross);
                infoMerchant.aLong.RemoveAt(0);
                infoMerchant.aLong.RemoveAt(0);
                infoMerchant.aLong.RemoveAt(0);
                infoMerchant.aLong.RemoveAt(0);
                award = infoMerchant;

                // The popup's callback casts its value to int and hands it to buyMerchant as the
                // id to buy.
                PopupGif.ShowYouself(resIdItemBuy, quantityBuy, itembyCoin, itembycross,award,
                    true, null, data1 =>
                    {
                        this.buyMerchant( (int)data1);
                    });
            }
        }else if (eventId == XConstant.BATTLE_DUNGEON) {
			// Four vectors are needed: fight status, dungeon info, items and reward. The reward is
			// stored in award whether or not the later checks pass.
			ListCommonVector re = GGHttpRequest.parse<ListCommonVector>(data);
			if (re.aVector.Count >= 4) {
				melrano.CommonVector fightSts = re.aVector [0];				//data1.aVector = [int Hp, isDead, ID]
				melrano.CommonVector infoD = re.aVector [1];				
				melrano.CommonVector Item = re.aVector [2];
                award = re.aVector[3];

				if (fightSts.aLong.Count >= 3) {
					// The battle hero's card takes the returned hp, and the card group is redrawn.
					int curHp = (int)fightSts.aLong [0];
					useItemHp (idHeroMeBattle, curHp);

					int HeroDead = (int)fightSts.aLong [1];
					// A second value of 0 shows the hero given by the third value in the icon
					// slots. Any other value selects the current battle hero again and uses the
					// second value over 100 as the bar fill.
					if (HeroDead == 0) {
						int newID = (int)fightSts.aLong [2];
						HeroModel hero = GGDataBase.getInstanse ().getHero (newID);
						Img_IconHero.sprite = Util.getSpriteHeroCard (hero.id);
						int classType = hero.classType;
						if (classType > 0) {
							Util.showGo (Img_ClassType.gameObject);
							Img_ClassType.sprite = Util.getClassType (classType);
							Img_Background.sprite = Util.getSpriteBgrClassType (classType);
						}
					}
					else {
                        selectedHero(idHeroMeBattle, lstCardMe);
						Img_hp.fillAmount = HeroDead / 100f;
					}
				}

				if (infoD.aLong.Count > 0) {
					// The gate number comes first and the sell flag second, so a non-empty vector
					// needs at least two values. The view switch is the same as for the status
					// reply.
					int numGate = (int)infoD.aLong [0];
					Txt_Gate.text = "Dễ: " + numGate;

					isSell = (int)infoD.aLong [1];
					if (isSell == 0) {
						Util.showGo (Seller);
						Util.hideGo (heroErmy);
						Util.showGo (Obj_buy);
						Util.hideGo (Obj_attack);
					} else {
						Util.hideGo (Seller);
						Util.showGo (heroErmy);
						Util.hideGo (Obj_buy);
						Util.showGo (Obj_attack);
					}

				}

			}
		}
	}
	#endregion
}
