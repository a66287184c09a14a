/*
 * Home slot bar for battle heroes plus a support-hero slot. Start fills the slots, sets mode and
 * sets the support label. Update then counts the support cooldown down each frame while no support
 * hero is set. Empty slots get their unlock level and index written into their CardItem, so their
 * click handler can check the unlock.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class HeroScrollListScript : MonoBehaviour {
	
	public List<Button> currentHeroSlot;
	public Image support;
	public Text labelTime;
	public int mode;

	/// <summary>
	/// Start applies the same support logic once: a set support hero clears the label, otherwise
	/// the remaining cooldown time or the "Hỗ trợ" text is shown.
	/// </summary>
	void Start(){

		reloadCurrentHeroDisplay ();
        onUpdateMode();
        if(UserModel.User.heroSupport.idHero > 0)
        {
           
            labelTime.text = string.Empty;
        }
        else
        {
		if (UserModel.User.heroSupport.timeCD > 0 && Timer.calculatingTimePass (UserModel.User.heroSupport.timeCD.TimeNow) > 0) {
			long s = Timer.calculatingTimePass (UserModel.User.heroSupport.timeCD.TimeNow);
			UserModel.User.heroSupport.timeCD -= s;
			labelTime.text =Timer.calculatingTimeDisplay (UserModel.User.heroSupport.timeCD.Time, "mm/ss");
			if (UserModel.User.heroSupport.timeCD <=0) {
					labelTime.text = "Hỗ trợ";
			}
         }
		else if(UserModel.User.heroSupport.idHero <= 0)
		{
			labelTime.text = "Hỗ trợ";
		}
		else
		{
			labelTime.text = string.Empty;
		}
      }
	}

	/// <summary>
	/// With 3 battle heroes and 5 slots, slots 0–2 show heroes; slots 3–4 get a plus icon only if
	/// the player's level reaches LEVEL_UNLOCK_HERO at that index.
	/// </summary>
	public void reloadCurrentHeroDisplay(){
		List<HeroModel > heros = UserModel.User.getHeroBattle(true);
		for (int i = 0; i < currentHeroSlot.Count; i ++){
			if (i < heros.Count){
				currentHeroSlot[i].GetComponent<CardItem>().heroId = heros[i].id;
				this.changeCardDisplay(heros[i], currentHeroSlot[i]);
			}else{
				if(UserModel.User.baseInfo.level >= XConstant.LEVEL_UNLOCK_HERO[i]){
					Image icon = currentHeroSlot[i].transform.Find("ico_hero").GetComponent<Image>();
					icon.sprite = Util.createSprite("Images/HomeScene/plus");
				}

				//add
				CardItem cItem = currentHeroSlot[i].GetComponent<CardItem>();
				cItem.slot = i;
				cItem.levelUnlock = XConstant.LEVEL_UNLOCK_HERO [i];
				cItem.number =  i;

			}
		}
	}

	private void changeCardDisplay(HeroModel data, Button button){
		Image head = button.transform.Find("ico_hero").GetComponent<Image>();
		head.sprite = Util.getSpriteHeroHead(data.id);
		Image border= button.transform.Find("Border").GetComponent<Image>();
		border.sprite = Util.getHeroBorder(data.classType);
	}


    /// <summary>
    /// mode is 0 without a clan, 1 in a clan with support idHero -1, and 2 in a clan with any other
    /// idHero.
    /// </summary>
    public void onUpdateMode()
    {
		if(UserModel.getInstance().userClan != null )
		{
			mode = 1;
			if(UserModel.User.heroSupport.idHero != -1)
			{
				mode = 2;
			}
		}
		else
		{
			mode = 0;
		}

        if(UserModel.User.heroSupport.idHero > 0) // tuong ho tro
        {
            support.sprite = Util.getSpriteHeroHead(UserModel.User.heroSupport.idHero);
            labelTime.text = string.Empty;
        }
    }
	
	void Update(){
        if (UserModel.User.heroSupport.idHero != -1)
        {
                return;
        }
		// Elapsed time since the last tick is subtracted from timeCD, and the label shows the rest
		// as mm/ss until it reaches zero.
		if (UserModel.User.heroSupport.timeCD > 0 && Timer.calculatingTimePass (UserModel.User.heroSupport.timeCD.TimeNow) > 0) {
			long s = Timer.calculatingTimePass (UserModel.User.heroSupport.timeCD.TimeNow);
			UserModel.User.heroSupport.timeCD -=s;
			labelTime.text = Timer.calculatingTimeDisplay (UserModel.User.heroSupport.timeCD.Time, "mm/ss");
			if (UserModel.User.heroSupport.timeCD.Time <=0) {
				labelTime.text = "Hỗ trợ";
			}
		}

	}
}
