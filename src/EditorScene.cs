using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Battle test editor: ten slots, the first five for the player's team and the rest for the
/// enemy. A slot press opens the hero popup for that slot (the slot's hero, or the data's first);
/// it puts a hero into the slot and the stats popup edits it. Fight plays the two teams locally
/// and the battle comes back here.
/// </summary>
public class EditorScene : GameStateListener
{
	public const int TEAM_SIZE = 5;

	/// <summary>
	/// Card image of each slot.
	/// </summary>
	public List<Image> m_LstImgSlot;

	[HideInInspector]
	public int currentSlot;

	private HeroModel[] mSlotHeroes = new HeroModel[TEAM_SIZE * 2];

	public void onSlotClick(int slot)
	{
		currentSlot = slot;
		Util.createPrefabWithParent("Prefabs/EditorScene/PopupHeroInforEditor", Util.CanvasPopupPanel).GetComponent<PopupHeroInforEditor>().fillData(getCurrentHero() ?? GGDataBase.getInstanse().getHero(1));
	}

	public void onFightClick()
	{
		BattleModel.getInstance().parseBattlePvpTest(getTeam(0), getTeam(TEAM_SIZE));
		BattleModel.getInstance().backScene = "EditorScene";
		LoadScene("BattleScene");
	}

	/// <summary>
	/// The heroes of the five slots from first, as the local battle reads them.
	/// </summary>
	private HeroBattleModel[] getTeam(int first)
	{
		List<HeroBattleModel> team = new List<HeroBattleModel>();
		for (int slot = first; slot < first + TEAM_SIZE; slot++) {
			HeroModel hero = mSlotHeroes[slot];
			if (hero != null) {
				HeroBattleModel model = new HeroBattleModel();
				model.heroId = hero.id;
				model.position = hero.slotNumber;
				model.star = hero.star;
				model.atk = hero.atk;
				model.def = hero.def;
				model.hp = hero.hp;
				model.anger = hero.anger;
				model.crit = hero.crit;
				model.block = hero.block;
				model.accurate = hero.accurate;
				model.flee = hero.flee;
				team.Add(model);
			}
		}
		return team.ToArray();
	}

	public HeroModel getCurrentHero()
	{
		return mSlotHeroes[currentSlot];
	}

	/// <summary>
	/// Puts a copy of the database hero in the current slot, so edited stats stay with the slot.
	/// </summary>
	public void updateHeroToSlot(int heroId)
	{
		HeroModel hero = GGDataBase.getInstanse().getHero(heroId).ShallowCopy();
		hero.slotNumber = currentSlot % TEAM_SIZE;
		mSlotHeroes[currentSlot] = hero;
		fillData(currentSlot);
	}

	public void fillData(int slot)
	{
		HeroModel hero = mSlotHeroes[slot];
		if (hero == null) {
			Util.hideGo(m_LstImgSlot[slot].gameObject);
			return;
		}
		Util.showGo(m_LstImgSlot[slot].gameObject);
		m_LstImgSlot[slot].sprite = Util.getSpriteHeroCard(hero.id);
	}
}
