/*
 * Fills one reward tile (name, count text, border, icon and mask sprites) from a RewardModel.
 * InitData checks the reward's runtime type in a fixed order, and the first match picks one
 * private add* method that writes the serialized UI fields. FillNumberFull can be called
 * afterwards to replace the count text with a prefixed form. A click on the tile goes through
 * onBaseClick, which passes the payload stored by onClickCallback to the stored callback. Most
 * branches fill a copy from ShallowCopy before changing counts or levels.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseRewardItem : MonoBehaviour {
	public const bool SHOW_NAME = true;
	public const bool HIDE_NAME = false;

	/// <summary>
	/// Prefixes that FillNumberFull puts in front of reward.numb_show.
	/// </summary>
	private const string COUNT_PREFIX = "Số lượng: ";
	private const string LEVEL_PREFIX = "Cấp: ";

	[SerializeField]
	private Image icon;
	[SerializeField]
	private Text name;
	[SerializeField]
	private Image skin;
	[SerializeField]
	private Text number;
	[SerializeField]
	private Image border;
	[SerializeField]
	private Image mask;
	[SerializeField]
	private LayoutElement layoutIcon;
	[SerializeField]
	private Image iconClass;

	/// <summary>
	/// Set only through onClickCallback. If none is registered, onBaseClick does nothing.
	/// </summary>
	protected OnPublicDataCallback onItemClickCB;
	/// <summary>
	/// Payload handed to the callback. Only the two-argument onClickCallback sets it, so it stays
	/// null until that overload is used.
	/// </summary>
	protected object data;

	public virtual void onBaseClick(){
		if (onItemClickCB != null) {
			onItemClickCB.Invoke (data);
		}
	}

	public void onClickCallback(OnPublicDataCallback func, object data){
		onItemClickCB = func;
		this.data = data;
	}

	/// <summary>
	/// Keeps any payload stored by an earlier two-argument call.
	/// </summary>
	public void onClickCallback(OnPublicDataCallback func){
		onItemClickCB = func;
	}

	/// <summary>
	/// Has no effect when layoutIcon is not assigned. With no arguments the icon's preferred size
	/// becomes 100 by 100.
	/// </summary>
	public void setIconSize(float width = 100f, float height = 100f){
		if (layoutIcon != null) {
			layoutIcon.preferredWidth = width;
			layoutIcon.preferredHeight = height;
		}
	}

	public void ShowHideName(bool isShowName = SHOW_NAME){
		if (isShowName) {
			Util.showGo (name.gameObject);
		} else {
			Util.hideGo (name.gameObject);
		}
	}

	public void SetNameItem(string name){
		this.name.text = name;
	}

	/// <summary>
	/// Replaces the number text using the first matching type check. Types not listed here (such as
	/// AvatarReward and SkinSoulReward) keep their current text. count and level are both built
	/// from numb_show, so they differ only in prefix. With numb_show 50, an ExpReward shows "50
	/// Exp" and a HeroExpReward shows "+50 Exp".
	/// </summary>
	public void FillNumberFull(RewardModel reward){
		string count = COUNT_PREFIX + reward.numb_show;
		string level = LEVEL_PREFIX + reward.numb_show;

		if (reward is ItemUseReward) {
			number.text = count;
		} else if (reward is GemReward || reward is ItemReward) {
			number.text = level;
		} else if (reward is SilverReward || reward is GoldReward) {
			// Silver and gold amounts go through Util.FormatVan before the count prefix is added.
			number.text = COUNT_PREFIX + Util.FormatVan (reward.numb_show);
		} else if (reward is HeroSouldReward || reward is StarReward) {
			number.text = count;
		} else if (reward is KungfuReward) {
			number.text = level;
		} else if (reward is KungfuSoulReward || reward is TrophyReward) {
			number.text = count;
		} else if (reward is ExpReward) {
			number.text = reward.numb_show + " Exp";
		} else if (reward is CophuReward) {
			number.text = level;
		} else if (reward is ClanDonatedReward || reward is StrengthReward
			|| reward is StoneReward || reward is StoneSoulReward) {
			number.text = count;
		} else if (reward is HeroExpReward) {
			number.text = "+" + reward.numb_show + " Exp";
		} else if (reward is ThuAnReward || reward is HorseSouldReward || reward is MaterialReward) {
			number.text = count;
		}
	}

	/// <summary>
	/// The class badge is hidden first, so a reused tile drops a badge left by an earlier reward.
	/// Only addSoul shows it again. A reward that matches none of the checks leaves every other
	/// field unchanged.
	/// </summary>
	public virtual void InitData(RewardModel reward){
		if (iconClass != null) {
			Util.hideGo (iconClass.gameObject);
		}

		if (reward is ItemUseReward) {
			addItemUse ((ItemUseReward)reward);
		} else if (reward is GemReward) {
			addGem ((GemReward)reward);
		} else if (reward is ItemReward) {
			addItem ((ItemReward)reward);
		} else if (reward is SilverReward) {
			addSilver ((SilverReward)reward);
		} else if (reward is GoldReward) {
			addGold ((GoldReward)reward);
		} else if (reward is HeroSouldReward) {
			addSoul ((HeroSouldReward)reward);
		} else if (reward is StarReward) {
			addStar ((StarReward)reward);
		} else if (reward is KungfuReward) {
			addKungfu ((KungfuReward)reward);
		} else if (reward is KungfuSoulReward) {
			addSoulKungfu ((KungfuSoulReward)reward);
		} else if (reward is TrophyReward) {
			addCup ((TrophyReward)reward);
		} else if (reward is ExpReward) {
			addExp ((ExpReward)reward);
		} else if (reward is CophuReward) {
			addCophu ((CophuReward)reward);
		} else if (reward is ClanDonatedReward) {
			addClanDonated ((ClanDonatedReward)reward);
		} else if (reward is StrengthReward) {
			addStrength ((StrengthReward)reward);
		} else if (reward is StoneReward) {
			addStone ((StoneReward)reward);
		} else if (reward is StoneSoulReward) {
			addStoneSoul ((StoneSoulReward)reward);
		} else if (reward is HeroExpReward) {
			addHeroExp ((HeroExpReward)reward);
		} else if (reward is ThuAnReward) {
			addThuAn ((ThuAnReward)reward);
		} else if (reward is HorseSouldReward) {
			addSoulHorse ((HorseSouldReward)reward);
		} else if (reward is MaterialReward) {
			addMaterial ((MaterialReward)reward);
		} else if (reward is AvatarReward) {
			addAvatar ((AvatarReward)reward);
		} else if (reward is SkinSoulReward) {
			SkinSoulReward skinSoul = (SkinSoulReward)reward;
			Debug.Log ("AABB" + skinSoul.count);
			addSkinSoul (skinSoul);
		}
	}

	/// <summary>
	/// Builds a fresh ItemUseModel from resKey only to read its name. The shown count comes from
	/// the reward.
	/// </summary>
	private void addItemUse(ItemUseReward reward){
		ItemUseModel itemUse = new ItemUseModel ();
		itemUse.updateData (reward.resKey);
		itemUse.count = reward.count;

		name.text = itemUse.name;
		number.text = itemUse.count.ToString ();
		border.sprite = Util.createBorderItemUse (reward.resKey);
		icon.sprite = Util.createSpriteItemUse (reward.resKey);
		mask.sprite = Util.createMask ("round");
	}

	/// <summary>
	/// The player's gem is looked up by reward.id. A resKey of 0 or less on the result means no
	/// usable entry, so a copy of the database template for reward.resKey is used for the name. The
	/// border tier is always 1.
	/// </summary>
	private void addGem(GemReward reward){
		GemModel gem = UserModel.User.getGem (reward.id);
		if (gem.resKey <= 0) {
			gem = GGDataBase.DB.getGem (reward.resKey).ShallowCopy ();
		}

		name.text = gem.name;
		number.text = "Lvl." + reward.level;
		border.sprite = Util.getItemBorder (1);
		icon.sprite = Util.createSpriteGem (reward.resKey);
		mask.sprite = Util.createMask ("round");
	}

	private void addSoul(HeroSouldReward reward){
		HeroModel hero = UserModel.User.getHeroSoul (reward.id).ShallowCopy ();
		// Both the player's entry and the fallback template are copied, so setting soul below
		// changes neither.
		if (hero.resKey <= 0) {
			hero = GGDataBase.DB.getHero (reward.resKey).ShallowCopy ();
		}
		hero.soul = reward.count;

		name.text = hero.name;
		icon.sprite = Util.getSpriteHeroHead (reward.resKey);
		// iconClass is optional on the prefab. When it is present, this branch sets it from the
		// hero's class and undoes the hide done in InitData.
		if (iconClass != null) {
			iconClass.sprite = Util.getClassType (hero.classType);
			Util.showGo (iconClass.gameObject);
		}
		number.text = hero.soul.ToString ();
		border.sprite = Util.getSoulBorder (hero.classType);
		mask.sprite = Util.createMask ("piece");
	}

	/// <summary>
	/// The template is copied before numberSoul is set. The name gets a fixed prefix, and the
	/// border follows the kungfu's type.
	/// </summary>
	private void addSoulKungfu(KungfuSoulReward reward){
		KungFuModel kungfu = GGDataBase.getInstanse ().getKungFu (reward.resKey).ShallowCopy ();
		kungfu.numberSoul = reward.count;

		icon.sprite = Util.createSpriteKungfu (reward.resKey);
		name.text = "Tàn chương " + kungfu.name;
		border.sprite = Util.getSoulBorder (kungfu.type);
		number.text = kungfu.numberSoul.ToString ();
		mask.sprite = Util.createMask ("piece");
	}

	private void addStar(StarReward reward){
		number.text = reward.star.ToString ();
		border.sprite = Util.getHeroBorder (2);
		name.text = "Sao";
		icon.sprite = Util.createSprite ("Images/Common/Icon/item_star");
		mask.sprite = Util.createMask ("round");
	}

	/// <summary>
	/// Only a positive trophy count is shown plainly. Zero or a loss, e.g. -5, is wrapped in red by
	/// UIText.StringColor.
	/// </summary>
	private void addCup(TrophyReward reward){
		if (reward.trophy > 0) {
			number.text = reward.trophy.ToString ();
		} else {
			number.text = UIText.StringColor (reward.trophy.ToString (), "red");
		}
		border.sprite = Util.getHeroBorder (2);
		name.text = "Cúp";
		icon.sprite = Util.createSprite ("Images/Common/Icon/item_cup");
		mask.sprite = Util.createMask ("round");
	}

	private void addExp(ExpReward reward){
		mask.sprite = Util.createMask ("round");
		number.text = reward.exp.ToString ();
		border.sprite = Util.getHeroBorder (2);
		name.text = "Kinh nghiệm";
		icon.sprite = Util.createSprite ("Images/Common/Icon/item_exp");
	}

	/// <summary>
	/// level is set on a copy of the template before updateSilver runs, so the template keeps its
	/// own level. The border follows the item's quality.
	/// </summary>
	private void addItem(ItemReward reward){
		ItemModel item = GGDataBase.getInstanse ().getItem (reward.resKey).ShallowCopy ();
		item.level = reward.level;
		item.updateSilver ();

		name.text = item.name;
		number.text = reward.level.ToString ();
		mask.sprite = Util.createMask ("round");
		border.sprite = Util.getItemBorder (item.quality);
		icon.sprite = Util.getSpriteItem (reward.resKey);
	}

	/// <summary>
	/// Public, unlike the other add* methods. The level is written to a copy, and the border is
	/// chosen from the kungfu's type through getItemBorder.
	/// </summary>
	public void addKungfu(KungfuReward reward){
		KungFuModel kungfu = GGDataBase.getInstanse ().getKungFu (reward.resKey).ShallowCopy ();
		kungfu.level = reward.level;

		name.text = kungfu.name;
		mask.sprite = Util.createMask ("round");
		number.text = kungfu.level.ToString ();
		border.sprite = Util.getItemBorder (kungfu.type);
		icon.sprite = Util.createSpriteKungfu (reward.resKey);
	}

	/// <summary>
	/// The amount is formatted with Util.FormatVan, the same as gold.
	/// </summary>
	private void addSilver(SilverReward reward){
		number.text = Util.FormatVan (reward.silver);
		border.sprite = Util.getHeroBorder (2);
		name.text = "Bạc";
		icon.sprite = Util.createSprite ("Images/Common/Icon/item_silver");
		mask.sprite = Util.createMask ("round");
	}

	private void addGold(GoldReward reward){
		mask.sprite = Util.createMask ("round");
		number.text = Util.FormatVan (reward.gold);
		border.sprite = Util.getHeroBorder (2);
		name.text = "Vàng";
		icon.sprite = Util.createSprite ("Images/Common/Icon/item_gold");
	}

	/// <summary>
	/// Uses the player's entry when its resKey is positive, otherwise a copy of the template. The
	/// border tier is one above the level, e.g. level 2 selects tier 3. The icon depends on both
	/// resKey and level.
	/// </summary>
	private void addCophu(CophuReward reward){
		CoPhuModel cophu = UserModel.User.getCophu (reward.id);
		if (cophu.resKey <= 0) {
			cophu = GGDataBase.DB.getCophu (reward.resKey).ShallowCopy ();
		}
		cophu.level = reward.level;
		cophu.setPoint (reward.point);

		name.text = cophu.name;
		mask.sprite = Util.createMask ("round");
		number.text = cophu.level.ToString ();
		border.sprite = Util.getItemBorder (cophu.level + 1);
		icon.sprite = Util.createSpriteCophu (reward.resKey, reward.level);
	}

	private void addClanDonated(ClanDonatedReward reward){
		number.text = reward.clanDonated.ToString ();
		border.sprite = Util.getHeroBorder (2);
		name.text = "Điểm cống hiến";
		icon.sprite = Util.createSprite ("Images/Common/Icon/item_clandonated");
		mask.sprite = Util.createMask ("round");
	}

	private void addStone(StoneReward reward){
		number.text = reward.stoneNumb.ToString ();
		border.sprite = Util.getItemBorder (1);
		name.text = reward.name;
		icon.sprite = Util.getSpriteStone (reward.resKey, reward.level);
		mask.sprite = Util.createMask ("round");
	}

	/// <summary>
	/// Uses the same icon lookup as addStone, but with a fixed piece border and the piece mask,
	/// which marks it as a fragment.
	/// </summary>
	private void addStoneSoul(StoneSoulReward reward){
		number.text = reward.stoneNumb.ToString ();
		border.sprite = Util.createSprite ("Images/Common/Border/piece_border5");
		name.text = reward.name;
		icon.sprite = Util.getSpriteStone (reward.resKey, reward.level);
		mask.sprite = Util.createMask ("piece");
	}

	private void addStrength(StrengthReward reward){
		number.text = reward.strength.ToString ();
		border.sprite = Util.getHeroBorder (2);
		name.text = "Thể lực";
		icon.sprite = Util.createSprite ("Images/Common/Icon/item_strength");
		mask.sprite = Util.createMask ("round");
	}

	private void addHeroExp(HeroExpReward reward){
		// This method writes nothing to the hero, so a fallback template is used directly for its
		// name and class.
		HeroModel hero = UserModel.User.getHero (reward.id);
		if (hero.resKey <= 0) {
			// A hero exp reward keeps its hero key in reward.id; its resKey stays 0.
			hero = GGDataBase.DB.getHero (reward.id);
		}

		icon.sprite = Util.getSpriteHeroHead (reward.id);
		name.text = hero.name;
		border.sprite = Util.getHeroBorder (hero.classType);
		mask.sprite = Util.createMask ("round");
		number.text = "+" + reward.exp + " Exp";
	}

	/// <summary>
	/// Filled the same way as addItemUse, except the count comes from reward.numb.
	/// </summary>
	private void addThuAn(ThuAnReward reward){
		ItemUseModel itemUse = new ItemUseModel ();
		itemUse.updateData (reward.resKey);
		itemUse.count = reward.numb;

		number.text = itemUse.count.ToString ();
		border.sprite = Util.createBorderItemUse (reward.resKey);
		name.text = itemUse.name;
		icon.sprite = Util.createSpriteItemUse (reward.resKey);
		mask.sprite = Util.createMask ("round");
	}

	/// <summary>
	/// Shown as a fragment, with soul border tier 1 and the piece mask.
	/// </summary>
	private void addSoulHorse(HorseSouldReward reward){
		HorseModel horse = (HorseModel)UserModel.User.getHorseSoul (reward.id).ShallowCopy ();
		if (horse.resKey <= 0) {
			// Copied like the player's entry, so numberSoul is not written onto the database template.
			horse = (HorseModel)GGDataBase.DB.getHorse (reward.resKey).ShallowCopy ();
		}
		horse.numberSoul = reward.count;

		icon.sprite = Util.getSpriteHorseHead (reward.resKey);
		name.text = horse.name;
		border.sprite = Util.getSoulBorder (1);
		number.text = horse.numberSoul.ToString ();
		mask.sprite = Util.createMask ("piece");
	}

	/// <summary>
	/// typeMaterial 1 to 4 selects horse food, horse equipment, scroll or scroll fragment. Any
	/// other value leaves icon, border and mask as they were and sets an empty name, while the
	/// count is still written. Type 4 is the only case that uses a soul border.
	/// </summary>
	private void addMaterial(MaterialReward reward){
		string materialName = string.Empty;

		switch (reward.typeMaterial) {
		case 1:
			HorseFoodModel food = (HorseFoodModel)GGDataBase.DB.horseFood [reward.resKey].ShallowCopy ();
			icon.sprite = Util.getSpriteHorseFood (reward.resKey);
			materialName = food.name;
			border.sprite = Util.createBorderItemUse (1);
			mask.sprite = Util.createMask ("round");
			break;
		case 2:
			HorseEquipModel equip = (HorseEquipModel)GGDataBase.DB.horseEquip [reward.resKey].ShallowCopy ();
			icon.sprite = Util.getSpriteHorseEquip (reward.resKey);
			materialName = equip.name;
			border.sprite = Util.createBorderItemUse (1);
			mask.sprite = Util.createMask ("round");
			break;
		case 3:
			ScrollModel scroll = (ScrollModel)GGDataBase.DB.getScroll (reward.resKey).ShallowCopy ();
			icon.sprite = Util.getSpriteScrollIdentity (reward.resKey);
			materialName = scroll.name;
			border.sprite = Util.createBorderItemUse (1);
			mask.sprite = Util.createMask ("round");
			break;
		case 4:
			ScrollFragmentModel fragment = (ScrollFragmentModel)GGDataBase.DB.getScrollFragment (reward.resKey).ShallowCopy ();
			icon.sprite = Util.getSpriteScrollIdentity (reward.resKey);
			materialName = fragment.name;
			border.sprite = Util.getSoulBorder (1);
			mask.sprite = Util.createMask ("round");
			break;
		}

		name.text = materialName;
		number.text = reward.count.ToString ();
	}

	/// <summary>
	/// When the avatar id is not in dataAvatar, a new AvatarModel carrying only that id is used.
	/// The name then shows "Avatar " followed by the model's default name. The number text is
	/// cleared.
	/// </summary>
	private void addAvatar(AvatarReward reward){
		AvatarModel avatar;
		if (GGDataBase.DB.dataAvatar.ContainsKey (reward.id)) {
			avatar = GGDataBase.DB.dataAvatar [reward.id].ShallowCopy ();
		} else {
			avatar = new AvatarModel ();
			avatar.idAvatar = reward.id;
		}

		border.sprite = Util.createSprite ("Images/Common/Background/boder_ava");
		name.text = "Avatar " + avatar.nameAvatar;
		icon.sprite = Util.getSpriteHeroHead (avatar.idAvatar);
		mask.sprite = Util.createMask ("round");
		number.text = string.Empty;
	}

	/// <summary>
	/// The skin overlay is optional and is shown only here. Putting string.Empty in front of the
	/// name turns a null name into an empty string.
	/// </summary>
	private void addSkinSoul(SkinSoulReward reward){
		SkinModel skinModel = GGDataBase.DB.getSkin (reward.resKey).ShallowCopy ();
		skinModel.number = reward.count;

		icon.sprite = Util.getSpriteHeadHeroSkin (reward.resKey);
		name.text = string.Empty + skinModel.name;
		if (skin != null) {
			Util.showGo (skin.gameObject);
		}
		border.sprite = Util.getSoulBorder (5);
		number.text = skinModel.number.ToString ();
		mask.sprite = Util.createMask ("piece");
	}
}
