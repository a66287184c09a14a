/*
 * Popup showing one opponent's profile: avatar, rank, VIP, level, power, hero heads and reward
 * items. ShowYourSelf fills it at once, and Start shows placeholders only if nothing was filled.
 * The fight button refuses a player whose index is above the attacking index of a PanelKhoLuyen,
 * when one is found, and otherwise opens the formation popup for that player.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupKhoLuyenPlayerInfo : GameStateListener
{
    [SerializeField] private Image m_ImageAccount;
    [SerializeField] private Image m_ImageRank;
    [SerializeField] private Text m_TextVip;
    [SerializeField] private Text m_TextName;
    [SerializeField] private Text m_TextLevel;
    [SerializeField] private Text m_TextServer;
    [SerializeField] private Text m_TextLc;
    [SerializeField] private Transform m_TransformContentItems;
    [SerializeField] private List<GameObject> m_LstGoHeadHeroes;

    /// <summary>
    /// Set by fillData so that Start, which runs later, keeps the filled texts instead of writing
    /// placeholders.
    /// </summary>
    private bool m_HasFillData = false;
    private KhoLuyenPlayer m_Player;


    private void Start()
    {
        gameObject.GetComponent<TweenPopup>().onShow();
        if (!m_HasFillData)
        {
            m_TextVip.text = string.Empty;
            m_TextName.text = "--";
            m_TextName.text = "--";
            m_TextLevel.text = "--";
            m_TextServer.text = string.Empty;
            m_TextLc.text = "--";
            Util.hideGo(m_ImageRank.gameObject);
        }

        for (int i = 0; i < m_LstGoHeadHeroes.Count; i++)
        {
            var goHead = m_LstGoHeadHeroes[i];
            goHead.GetComponent<HeroHeadKhoLuyen>().SetDefaultData();
        }
    }

    public void buttonCloseClick()
    {
        m_HasFillData = false;
        Destroy(gameObject);
    }

    public void ButtonFightClick()
    {
        var panelKhoLuyen = FindObjectOfType<PanelKhoLuyen>();
        if (panelKhoLuyen != null)
        {
            var attackingIdx = panelKhoLuyen.GetIndexAttacking();
            // Players past the current gate are blocked, e.g. attacking index 3 allows indexes up
            // to 3 and rejects 4; with no PanelKhoLuyen in the scene the check is skipped.
            if (attackingIdx < m_Player.m_Index)
            {
                Toast.show("Bạn cần vượt qua ải trước", 1.5f);
                return;
            }
        }
        PopupKhoLuyenFormation.ShowYourSelf(m_Player);
    }
 
    public void fillData(KhoLuyenPlayer player)
    {
        this.m_Player = player;
        this.m_HasFillData = true;
        Util.showGo(m_ImageRank.gameObject);
        m_TextName.text = player.m_Screenname;
        m_TextVip.text = player.m_Vip + string.Empty;
        m_TextLevel.text = "Cấp độ: " + player.m_Level;
        m_ImageRank.sprite = Util.getRankIcon(player.m_Rank);
        m_TextServer.text = string.Empty;

        var avatarId = player.m_avatarId;
        m_ImageAccount.sprite = Util.getSpriteHeroHead(avatarId);

        // The number of heads shown is capped at the number of head objects; extra heroes are not
        // displayed.
        var numberShow = player.m_LstHeroModel.Count;
        if (numberShow > m_LstGoHeadHeroes.Count)
        {
            numberShow = m_LstGoHeadHeroes.Count;
        }
        for (int i = 0; i < numberShow; i++)
        {
            var goHead = m_LstGoHeadHeroes[i];
            goHead.GetComponent<HeroHeadKhoLuyen>().ShowHeroInfo(player.m_LstHeroModel[i]);
        }

        m_TextLc.text = "Lực chiến: " + Util.FormatThreeDot(player.m_LucChien);

        // Each reward parsed from the award data becomes a new ItemRewardMission under the content
        // transform.
        var lstReward = RewardModel.parseListReward(player.m_LstDataAward, true);
        foreach (var rw in lstReward)
        {
            var goRw = Util.createPrefabWithParent("Prefabs/ShopIAP/ItemRewardMission", m_TransformContentItems);
            Util.showGo(goRw);
            var item = goRw.GetComponent<ItemRewardMission>();
            item.InitData(rw, string.Empty);
        }
    }

    public static void ShowYourSelf(KhoLuyenPlayer player)
    {
        // Filling here, before Start runs, leaves m_HasFillData already true when Start checks it.
        var go = Instantiate(Util.createPrefab("Prefabs/Scene/KhoLuyen/PopupKhoLuyenPlayerInfo")) as GameObject;
        go.transform.SetParent(Util.CanvasPopupPanel);
        var popup = go.GetComponent<PopupKhoLuyenPlayerInfo>();
        popup.fillData(player);
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);

        if (eventId == XConstant.GET_PLAYER_INFO)
        {

        }

    }
}
