using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

/// <summary>
/// Shared helpers: showing and hiding objects, loading prefabs, the canvas layers popups open
/// under, the game's sprites (from the downloaded asset bundles, else from Resources), and text
/// formats for numbers, ranks and stats.
/// </summary>
public static class Util
{
    // Hero ids from this value on are bosses: shown larger, with their own Spine animation.
    private const int BOSS_ID_MIN = 1000;

    // Rank tiers by leaderboard position, best first; a tier holds positions up to its bound and
    // the last tier every position after.
    private static readonly int[] RANK_TIER_MAX = new int[] { 10, 100, 500, 2000 };
    private static readonly string[] RANK_TIER_NAME = new string[] { "Kim Cương", "Bạch Kim", "Vàng", "Bạc", "Đồng" };

    // Stat names and icons by point type (ItemModel.ATTACK = 0 ... ItemModel.NO = 7).
    private static readonly string[] POINT_NAME = new string[] { "Tiến công", "Phòng thủ", "Sinh lực", "Chí mạng", "Phòng bạo", "Chính xác", "Né tránh", "Nộ" };
    private static readonly string[] POINT_ICON = new string[] { "icon_cong", "icon_thu", "icon_mau", "icon_chimang", "icon_phongbao", "icon_chinhxac", "icon_ne" };

    // Hero class names by HeroModel.ASSASIN = 1 ... HeroModel.MAGE = 5.
    private static readonly string[] CLASS_NAME = new string[] { string.Empty, "Sát thủ", "Đấu sĩ", "Đỡ đòn", "Xạ thủ", "Pháp sư" };

    /// <summary>
    /// Set by the guide and popup backgrounds to the popup transform that was opened last.
    /// </summary>
    public static Transform ResetPopupTrans;

    #region Objects and prefabs

    // Also called as go.showGo() and go.hideGo().
    public static void showGo(this GameObject go)
    {
        go.SetActive(true);
    }

    public static void hideGo(this GameObject go)
    {
        go.SetActive(false);
    }

    /// <summary>
    /// The prefab at a Resources path, not yet instantiated.
    /// </summary>
    public static GameObject createPrefab(string path)
    {
        return Resources.Load<GameObject>(path);
    }

    /// <summary>
    /// A new copy of the prefab at a Resources path, placed under parent with its own local
    /// position, rotation and scale.
    /// </summary>
    public static GameObject createPrefabWithParent(string path, Transform parent)
    {
        return Object.Instantiate(createPrefab(path), parent) as GameObject;
    }

    /// <summary>
    /// The popup layer: the scene's "CanvasPopup" object, made when the scene has none.
    /// </summary>
    public static Transform CanvasPopupPanel
    {
        get
        {
            return findOrCreateCanvas("CanvasPopup");
        }
    }

    /// <summary>
    /// The scene's main canvas, "Canvas", made when the scene has none.
    /// </summary>
    public static Transform CanvasPanel
    {
        get
        {
            return findOrCreateCanvas("Canvas");
        }
    }

    private static Transform findOrCreateCanvas(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            go = new GameObject(name);
            go.AddComponent<Canvas>();
            go.AddComponent<CanvasScaler>();
        }
        return go.transform;
    }

    /// <summary>
    /// A world position of a screen-space UI object (in pixels) as a position on a canvas that
    /// the scaler sizes to its reference resolution, measured from the canvas's lower-left corner,
    /// where the guide anchors its copies (BaseGuide.normalizeUIAnchor).
    /// </summary>
    public static Vector3 WorldToCanvasPoint(CanvasScaler canvasScaler, Vector3 worldPosition)
    {
        Vector2 reference = canvasScaler.referenceResolution;
        return new Vector3(worldPosition.x / Screen.width * reference.x,
            worldPosition.y / Screen.height * reference.y, 0f);
    }

    /// <summary>
    /// Moves target to a local position over duration seconds. onComplete names a method that is
    /// called on onCompleteTarget's components when the move ends (both may be null).
    /// </summary>
    public static void tweenLocalPosition(Transform target, Vector3 position, float duration, GoEaseType easeType, string onComplete, GameObject onCompleteTarget)
    {
        iTween.EaseType ease = iTween.EaseType.linear;
        if (easeType == GoEaseType.BackOut)
        {
            ease = iTween.EaseType.easeOutBack;
        }
        iTween.MoveTo(target.gameObject, iTween.Hash("position", position, "time", duration, "easetype", ease,
            "islocal", true, "oncomplete", onComplete, "oncompletetarget", onCompleteTarget));
    }

    /// <summary>
    /// The prefab of a battleground event map, from the map_event bundle.
    /// </summary>
    public static Object createEventMapPrefab(string name)
    {
        return loadObject(XAssetManager.MAP_EVENT, name);
    }

    /// <summary>
    /// The prefab of a skill effect, from the skill_prefab bundle.
    /// </summary>
    public static Object getSkillPrefab(string fileSkill)
    {
        return loadObject(XAssetManager.SKILL, fileSkill);
    }

    public static Material getMaterial(string name)
    {
        return Resources.Load<Material>("Materials/" + name);
    }

    /// <summary>
    /// Shows the boost marker while the item's boost time runs.
    /// </summary>
    public static void setFlowing(GameObject flowing, ItemModel item)
    {
        flowing.SetActive(item.timeExp > 0);
    }

    /// <summary>
    /// Shows the inlay icon when the item has an inlay (a spec level and points above zero).
    /// </summary>
    public static void setInlay(GameObject inlay, ItemModel item)
    {
        inlay.SetActive(item.specLevel > 0 && item.specPoint > 0);
    }

    #endregion

    #region Spine

    /// <summary>
    /// Loads Resources assets asset + "_SkeletonData" and asset + "_Material" into the skeleton.
    /// </summary>
    public static void LoadSpineSkeletonCanvas(SkeletonGraphic ani, string asset)
    {
        ani.skeletonDataAsset = Resources.Load<Object>(asset + "_SkeletonData") as SkeletonDataAsset;
        ani.material = Resources.Load<Object>(asset + "_Material") as Material;
        ani.Initialize(true);
    }

    /// <summary>
    /// Loads the Resources asset asset + "_SkeletonData" and plays animation on track 0.
    /// </summary>
    public static void initSpine(SkeletonAnimation ani, string asset, string animation, bool loop)
    {
        ani.skeletonDataAsset = Resources.Load<Object>(asset + "_SkeletonData") as SkeletonDataAsset;
        ani.Initialize(true);
        ani.state.SetAnimation(0, animation, loop);
    }

    /// <summary>
    /// Plays the effect of a battle medal ("medal" + medal, from the symbol_effect bundle).
    /// </summary>
    public static void initSpineSymbol(SkeletonGraphic ani, string medal, string animation, bool loop)
    {
        initSpineFromBundle(ani, XAssetManager.SYMBOL, "medal" + medal, animation, loop);
    }

    /// <summary>
    /// Plays an animation of a battleground event building, from the map_event bundle.
    /// </summary>
    public static void initSpineEvent(SkeletonGraphic ani, string name, string animation, bool loop)
    {
        initSpineFromBundle(ani, XAssetManager.MAP_EVENT, name, animation, loop);
    }

    private static void initSpineFromBundle(SkeletonGraphic ani, string bundle, string name, string animation, bool loop)
    {
        ani.skeletonDataAsset = loadObject(bundle, name + "_SkeletonData") as SkeletonDataAsset;
        ani.material = loadObject(bundle, name + "_Material") as Material;
        ani.Initialize(true);
        ani.AnimationState.SetAnimation(0, animation, loop);
    }

    #endregion

    #region Sprites

    // An asset from a downloaded bundle; when the bundle is not there, from the Resources folder
    // that holds the same pack.
    private static Object loadObject(string bundle, string name)
    {
        Object obj = XAssetManager.Instance.getObject(bundle, name);
        if (obj == null)
        {
            obj = Resources.Load(PopupGameEvents.GetResourcePathByAssetBundleName(bundle) + "/" + name);
        }
        return obj;
    }

    private static Sprite loadSprite(string bundle, string name)
    {
        Sprite sprite = XAssetManager.Instance.getSprite(bundle, name);
        if (sprite == null)
        {
            sprite = Resources.Load<Sprite>(PopupGameEvents.GetResourcePathByAssetBundleName(bundle) + "/" + name);
        }
        return sprite;
    }

    public static Sprite createSprite(string path)
    {
        return Resources.Load<Sprite>(path);
    }

    /// <summary>
    /// The mask over an icon: "round" for items, "piece" for fragments.
    /// </summary>
    public static Sprite createMask(string name)
    {
        return createSprite("Images/Common/Mask/" + name);
    }

    public static Sprite getSpriteHeroHead(int heroId)
    {
        return loadSprite(XAssetManager.HERO_HEAD, heroId.ToString());
    }

    public static Sprite getSpriteHeroCard(int heroId)
    {
        return loadSprite(XAssetManager.HERO_CARD, heroId.ToString());
    }

    public static Sprite getSpriteHeroSkin(int idSkin)
    {
        return loadSprite(XAssetManager.HERO_BODY_SKIN, idSkin.ToString());
    }

    public static Sprite getSpriteHeadHeroSkin(int idSkin)
    {
        return loadSprite(XAssetManager.HERO_HEAD_SKIN, idSkin.ToString());
    }

    public static Sprite getSpriteItem(int resKey)
    {
        return loadSprite(XAssetManager.ITEM, resKey.ToString());
    }

    public static Sprite createSpriteItemUse(int resKey)
    {
        return loadSprite(XAssetManager.ITEM_USE, resKey.ToString());
    }

    public static Sprite createSpriteKungfu(int resKey)
    {
        return loadSprite(XAssetManager.KUNGFU, resKey.ToString());
    }

    public static Sprite getSpriteKungfu(int resKey)
    {
        return createSpriteKungfu(resKey);
    }

    public static Sprite createSpriteGem(int resKey)
    {
        return createSprite("Images/Gem/gem_" + resKey);
    }

    public static Sprite getSpriteStone(int resKey, int level)
    {
        return loadSprite(XAssetManager.STONE, resKey + "_" + level);
    }

    /// <summary>
    /// The empty stone slot of a level (no stone, or only its soul).
    /// </summary>
    public static Sprite getSpriteStoneHV(int level, int type)
    {
        return loadSprite(XAssetManager.STONE, "hv_" + level + "_" + type);
    }

    public static Sprite getSpriteHorseCard(int resKey)
    {
        return loadSprite(XAssetManager.HORSE_CARD, resKey.ToString());
    }

    public static Sprite getSpriteHorseHead(int resKey)
    {
        return loadSprite(XAssetManager.HORSE_HEAD, resKey.ToString());
    }

    public static Sprite getSpriteHorseAura(int resKey)
    {
        return loadSprite(XAssetManager.HORSE_AURA, resKey.ToString());
    }

    public static Sprite getSpriteHorseFood(int resKey)
    {
        return loadSprite(XAssetManager.HORSE_FOOD, resKey.ToString());
    }

    public static Sprite getSpriteHorseEquip(int resKey)
    {
        return loadSprite(XAssetManager.HORSE_ITEM, resKey.ToString());
    }

    public static Sprite getSpriteScrollIdentity(int resKey)
    {
        return loadSprite(XAssetManager.SCROLL_IDENITY, resKey.ToString());
    }

    public static Sprite createSpriteMedal(int idMedal)
    {
        return loadSprite(XAssetManager.MEDAL_ICON, idMedal.ToString());
    }

    public static Sprite createSpriteSkill(string skillImage)
    {
        return loadSprite(XAssetManager.SKILL_ICON, skillImage);
    }

    public static Sprite createSpriteEvent(int imgId)
    {
        return loadSprite(XAssetManager.EVENT, imgId.ToString());
    }

    /// <summary>
    /// The icon of a devil mode; a mode not yet active shows its "_off" image.
    /// </summary>
    public static Sprite getSpriteDevilMode(int id, bool active)
    {
        return loadSprite(XAssetManager.DEVIL_MODE, active ? id.ToString() : id + "_off");
    }

    public static Sprite createSpriteCophu(int cophuId, int level)
    {
        return createSprite("Images/Cophu/cophu_" + cophuId + "_" + level);
    }

    public static Sprite createSpriteCophu2(int cophuId)
    {
        return createSprite("Images/Cophu/cophu_" + cophuId);
    }

    public static Sprite getItemBorder(int quality = 1)
    {
        return createSprite("Images/Common/Border/item_border_" + quality);
    }

    public static Sprite getHeroBorder(int type)
    {
        return createSprite("Images/Common/Border/hero_border_" + type);
    }

    /// <summary>
    /// The border of a fragment (hero soul, kungfu piece).
    /// </summary>
    public static Sprite getSoulBorder(int type)
    {
        return createSprite("Images/Common/Border/piece_border" + type);
    }

    public static Sprite createBorderItemUse(int resKey)
    {
        return createSprite("Images/Common/Border/item_use_border_" + resKey);
    }

    public static Sprite getClassType(int classType)
    {
        return createSprite("Images/Common/Icon/class_" + classType);
    }

    public static Sprite getSpriteBgrClassType(int classType)
    {
        return createSprite("Images/Common/Background/card_bgr_" + classType);
    }

    /// <summary>
    /// The icon of a stat by its 0-based point type; null for a type without one.
    /// </summary>
    public static Sprite getSpriteIconByType(int type)
    {
        if (type < 0 || type >= POINT_ICON.Length)
        {
            return null;
        }
        return createSprite("Images/Common/Icon/" + POINT_ICON[type]);
    }

    public static Sprite getSpriteIcon(int type)
    {
        return getSpriteIconByType(type);
    }

    /// <summary>
    /// The label image of the stat an inlay adds.
    /// </summary>
    public static Sprite getSpriteNameKhamngoc(int pointType)
    {
        return createSprite("Images/ItemUseScene/khamngoc_" + pointType);
    }

    public static Sprite getRankIcon(int rank)
    {
        return createSprite("Images/RankScene/rank_" + getRankTier(rank));
    }

    #endregion

    #region Text

    public static bool IsStringEmpty(string text)
    {
        return string.IsNullOrEmpty(text);
    }

    /// <summary>
    /// Groups thousands with dots: 1234567 is "1.234.567".
    /// </summary>
    public static string FormatThreeDot(long value)
    {
        NumberFormatInfo format = new NumberFormatInfo();
        format.NumberGroupSeparator = ".";
        return value.ToString("#,0", format);
    }

    /// <summary>
    /// Shortens large amounts to whole "vạn" (ten thousands): 1500000 is "150 Vạn"; amounts under
    /// 10000 are shown in full.
    /// </summary>
    public static string FormatVan(long value)
    {
        if (value >= 10000 || value <= -10000)
        {
            return FormatThreeDot(value / 10000) + " Vạn";
        }
        return FormatThreeDot(value);
    }

    /// <summary>
    /// MD5 of the UTF-8 bytes as 32 lowercase hex digits.
    /// </summary>
    public static string Md5Sum(string text)
    {
        byte[] hash;
        using (MD5 md5 = MD5.Create())
        {
            hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
        }
        StringBuilder sb = new StringBuilder();
        foreach (byte b in hash)
        {
            sb.Append(b.ToString("x2"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// A server time (milliseconds since 1970, UTC) as local "HH:mm dd/MM".
    /// </summary>
    public static string getTimeDisplay(long time)
    {
        return System.DateTimeOffset.FromUnixTimeMilliseconds(time).LocalDateTime.ToString("HH:mm dd/MM");
    }

    /// <summary>
    /// Cuts text longer than length to length characters followed by "...".
    /// </summary>
    public static string SpilitString(string text, int length)
    {
        if (text.Length > length)
        {
            return text.Substring(0, length) + "...";
        }
        return text;
    }

    public static string getTextClassHero(int classType)
    {
        if (classType < 0 || classType >= CLASS_NAME.Length)
        {
            return string.Empty;
        }
        return CLASS_NAME[classType];
    }

    /// <summary>
    /// The name of a stat by its 0-based point type.
    /// </summary>
    public static string getNameStart(int pointType)
    {
        if (pointType < 0 || pointType >= POINT_NAME.Length)
        {
            return string.Empty;
        }
        return POINT_NAME[pointType];
    }

    /// <summary>
    /// Percent the next inlay level adds: 1% per level for attack, defence and health, 0.5% for
    /// the other stats.
    /// </summary>
    public static float getRateKhamngoc(int pointType, int specLevel)
    {
        float rate = pointType <= ItemModel.HP ? 1f : 0.5f;
        return rate * (specLevel + 1);
    }

    // 0 for the best tier; a position of 0 or less (not ranked) is in the last tier.
    private static int getRankTier(int rank)
    {
        if (rank <= 0)
        {
            return RANK_TIER_NAME.Length - 1;
        }
        for (int i = 0; i < RANK_TIER_MAX.Length; i++)
        {
            if (rank <= RANK_TIER_MAX[i])
            {
                return i;
            }
        }
        return RANK_TIER_NAME.Length - 1;
    }

    /// <summary>
    /// The tier name of a leaderboard position.
    /// </summary>
    public static string getRankName(int rank)
    {
        return RANK_TIER_NAME[getRankTier(rank)];
    }

    /// <summary>
    /// The step inside the tier, 1 to 3 from the best third of the tier; the open last tier is 1.
    /// </summary>
    public static int getRankNumber(int rank)
    {
        int tier = getRankTier(rank);
        if (rank <= 0 || tier >= RANK_TIER_MAX.Length)
        {
            return 1;
        }
        int low = tier == 0 ? 1 : RANK_TIER_MAX[tier - 1] + 1;
        int size = RANK_TIER_MAX[tier] - low + 1;
        return 1 + (rank - low) * 3 / size;
    }

    public static string getFullRankName(int rank)
    {
        return getRankName(rank) + " " + getRankNumber(rank);
    }

    #endregion

    #region Game rules

    public static bool isBoss(int heroId)
    {
        return heroId >= BOSS_ID_MIN;
    }

    /// <summary>
    /// True when the hero is in the Bat Quai (sub) team, which also counts for fates.
    /// </summary>
    public static bool checkFateBatQuai(int heroId)
    {
        return UserModel.User.subTeam.Count > 0 && HeroModel.isInBatquai(heroId);
    }

    // The nine random amulet items, ITEM_COPHU1 (33) to ITEM_COPHU9 (41), go by amulet in
    // threes: 33 to 35 make amulet 1 at levels 1 to 3, 36 to 38 amulet 2, 39 to 41 amulet 3.

    /// <summary>
    /// The amulet (GGDataBase cophu id) an amulet item makes.
    /// </summary>
    public static int getCophuId(int itemId)
    {
        return (itemId - ItemUseModel.ITEM_COPHU1) / 3 + 1;
    }

    /// <summary>
    /// The level of the amulet an amulet item makes.
    /// </summary>
    public static int getLvlCophu(int itemId)
    {
        return (itemId - ItemUseModel.ITEM_COPHU1) % 3 + 1;
    }

    public static string strLvlCophu(int level)
    {
        return level.ToString();
    }

    public static string getNameCophu(int cophuId)
    {
        return GGDataBase.DB.getCophu(cophuId).name;
    }

    /// <summary>
    /// The two 1-based stat types of an amulet.
    /// </summary>
    public static List<int> getTypeCophu(int cophuId)
    {
        return GGDataBase.DB.getCophu(cophuId).point_type;
    }

    #endregion

    #region Lists

    public static List<long> ConvertListIntToLong(List<int> list)
    {
        List<long> result = new List<long>();
        foreach (int value in list)
        {
            result.Add(value);
        }
        return result;
    }

    public static void PrintList<T>(List<T> list)
    {
        Debug.Log("[" + string.Join(", ", list) + "]");
    }

    #endregion
}
