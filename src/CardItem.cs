/*
 * Click handler for one hero slot card. A filled slot selects that hero and either opens the equip
 * scene or fetches the hero's full data first. An empty slot asks for the hero list only when the
 * player's level has reached the slot's unlock level; otherwise it shows a toast naming the
 * required level.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardItem : GameStateListener {
	/// <summary>
	/// Stays -1 for an empty slot, and onClick treats any value of 0 or less as empty.
	/// </summary>
	public int heroId = -1;
	public int levelUnlock;
	public int slot;
	public int number;
	
	public void onClick()
	{
		if(heroId > 0)
		{
			UserModel.getInstance().currentHeroId = heroId;
			PopupHeroEquip.IdHeroBegin = heroId;
			HeroModel hero = UserModel.getInstance().getCurrentHero();
			if(Application.loadedLevelName != "EquipScene")
            {
                    // A hero flagged needUpdate gets getFullInfo instead of a scene load from
                    // here.
                    if (hero.needUpdate)
                    {
                        hero.getFullInfo();
                    }
                    else
                    {
                        LoadScene("EquipScene", false);
                    }
			}
			else
			{
				if (hero.needUpdate)
				{
					hero.getFullInfo();
				}
			}
		}
		else
		{
			if (UserModel.User.baseInfo.level >=levelUnlock)
			{
                // The hero list is requested only while not all heroes have been received.
                if(UserModel.getInstance().getAllHero == false)
                {
				    GGHttpRequest.getInstance().getHeroList();
                }
			} else {
				Toast.show ("Bạn phải đạt cấp " + levelUnlock, 1.5f);
			}
		}
	}
}
