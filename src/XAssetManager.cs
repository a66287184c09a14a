/*
 * Keeps one shared registry of loaded AssetBundles, keyed by the name constants declared here,
 * with each key mapped to an AssetVersion that holds a bundle, a version number and a url. The
 * static lstVersionAsset table pairs every constant with an integer. Callers register downloaded
 * bundles through addAssetBundle and use hasAssetBundleVersion to check whether the stored copy
 * matches a given version. They then pull typed assets out with the get methods, each of which
 * returns null whenever the key is absent or its bundle is null, so results must be checked.
 * reset() discards the instance so the next Instance access starts with an empty registry.
 */
using System.Collections.Generic;

//管理AssetBundle
public class XAssetManager
{
    /// <summary>
    /// The string values, not the constant names, are the dictionary keys, and several differ from
    /// their names: SKILL is "skill_prefab" while SKILL_RES is "skill", and SHOP_TAB uses a hyphen.
    /// Always refer to keys through these constants.
    /// </summary>
    public const string HERO_BODY_SKIN = "hero_body_skin";
    public const string HERO_HEAD_SKIN = "hero_head_skin";

    public const string DATABASE = "database1";
    public const string HERO_CARD = "hero_card";
    public const string SKILL_ICON = "skill_icon";
    public const string MAP = "map";
    public const string ITEM_USE = "item_use";
    public const string DEVIL_MODE = "devil_mode";
    public const string STONE = "stone";
    public const string EVENT = "event";
    
    public const string KUNGFU = "kungfu";
    public const string ITEM = "item";
    public const string HERO_HEAD = "hero_head";
    public const string SKILL = "skill_prefab";
    public const string SKILL_RES = "skill";
    public const string SKILL_EFFECTS = "skill_effect";

    public const string SKILL_EFFECT_PREFABS = "skill_effect_prefabs"; //技能特效目录结构
    public const string HORSE_CARD = "horse_card";
    public const string HORSE_HEAD = "horse_head";
    public const string HORSE_AURA = "horse_aura";
    public const string HORSE_FOOD = "horse_food";
    public const string HORSE_ITEM = "horse_item";
    public const string PRICE_TYPE = "price_type";
    public const string SHOP_TAB = "shop-tab";
    public const string SYMBOL = "symbol_effect"; //老虎机目录结构

    public const string SCROLL_IDENITY = "scroll_identity";  //图鉴
    public const string BORDER = "border";  //图鉴包边
    public const string MEDAL_ICON = "medal_icon";   //图鉴奖牌
    public const string MONSTER = "monster"; //怪物
    public const string MAP_EVENT = "map_event"; //地图事件


    //存下所有的AB
    public static   Dictionary<string, int> lstVersionAsset = new Dictionary<string, int>()
                                                              {
                                                                  {DATABASE,44},
                                                                  {HERO_CARD,1},
                                                                  {MAP,2},
                                                                  {ITEM_USE,16},
                                                                  {DEVIL_MODE,1},
                                                                  {STONE,3},
                                                                  {EVENT,3},
                                                                  {SKILL_ICON,1},
                                                                  {KUNGFU,1},
                                                                  {ITEM,5},
                                                                  {HERO_HEAD,3},
                                                                  {SKILL,11},
                                                                  {SKILL_RES,11},
                                                                  {SKILL_EFFECTS,7},
                                                                  {SKILL_EFFECT_PREFABS,7},

                                                                  { HORSE_FOOD,2},
                                                                  { HORSE_ITEM,2},
                                                                  { HORSE_HEAD,2},
                                                                  { HORSE_CARD,2},
                                                                  { HORSE_AURA ,2},
                                                                  { PRICE_TYPE,7},
                                                                  { SHOP_TAB,2},
                                                                  { SYMBOL,2},
                                                                  {SCROLL_IDENITY,1},
                                                                  {MEDAL_ICON,1},
                                                                  {BORDER,2},
                                                                  { MONSTER,2},
                                                                  { HERO_BODY_SKIN,4},
                                                                  { HERO_HEAD_SKIN,4},
                                                                  {MAP_EVENT,2},
                                                              };

    public static string SPLIT = "_version_";
    /// <summary>
    /// This is an instance field, so reset() drops every registered bundle along with the instance
    /// that owned it.
    /// </summary>
    public Dictionary<string, AssetVersion> dictAsset = new Dictionary<string, AssetVersion>();
    private static XAssetManager instance;
    /// <summary>
    /// The constructor is public, so code can build separate managers whose dictionaries are
    /// independent of the one behind Instance.
    /// </summary>
    public XAssetManager() { 
    }

    public static XAssetManager Instance 
    {
        get
        {
            // The manager is created on first read, and after reset() the next read builds a fresh
            // manager with an empty dictionary.
            if (instance == null)
            {
                instance = new XAssetManager();
            }
            return instance;
        }
    }
    public static void reset()
    {
        instance = null;
    }
    ///  <summary>  
    ///  添加
    ///  </summary>  
    ///  <param name="key"></param>
    ///  <param name="ass"></param> 
    public void addAssetBundle(string key, AssetVersion ass)
    {
        // A null key makes ContainsKey throw ArgumentNullException. When the key exists, the
        // stored AssetVersion object is kept and its fields are overwritten, so anything already
        // holding that object sees the new bundle; the passed object itself is not stored.
        if (dictAsset.ContainsKey(key))
        {
            //如果是之后下载完成的则更新bundle
            dictAsset[key].bundle = ass.bundle;
            // Version is copied along with the bundle so that hasAssetBundleVersion reports the
            // newly downloaded version afterwards.
            dictAsset[key].version = ass.version;
            dictAsset[key].url = ass.url;
        }
        else
        {
            dictAsset.Add(key, ass);
        }
    }

    //判断是否有这个AssetBundle并且是和服务器资源已是同一版本
    public bool hasAssetBundleVersion(string key,int version)
    {
        // Returns true only on an exact match: a stored version of 3 checked against 4 gives
        // false, as does a key that was never added.
        if (dictAsset.ContainsKey(key))
        {
            if (dictAsset[key].version == version)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 返回AssetBundle内资源
    /// </summary>
    public UnityEngine.TextAsset getTextAsset(string key, string assetName)
    {
        // Null comes back in three cases: an unknown key, a registered entry whose bundle is null,
        // or a bundle that has no asset of that name and type.
        if (dictAsset.ContainsKey(key))
        {
            UnityEngine.AssetBundle temp = dictAsset[key].bundle;
            if (temp != null)
            {
                return temp.LoadAsset<UnityEngine.TextAsset>(assetName);
            }
        }
        return null;
    }

    /// <summary>
    /// Same lookup as getTextAsset, but it asks the bundle for a Sprite.
    /// </summary>
    public UnityEngine.Sprite getSprite(string key, string assetName)
    {
        if (dictAsset.ContainsKey(key))
        {
            UnityEngine.AssetBundle temp = dictAsset[key].bundle;
            if (temp != null)
            {
                return temp.LoadAsset<UnityEngine.Sprite>(assetName);
            }
        }
        return null;
    }

    /// <summary>
    /// Untyped load that returns whatever object the bundle holds under assetName, leaving callers
    /// to cast it themselves.
    /// </summary>
    public UnityEngine.Object getObject(string key, string assetName)
    {
        if (dictAsset.ContainsKey(key))
        {
            UnityEngine.AssetBundle temp = dictAsset[key].bundle;
            if (temp != null)
            {
                return temp.LoadAsset(assetName);
            }
        }
        return null;
    }
}
