/*
 * Shows a popup with another player's profile summary. ShowYourSelf instantiates the prefab under
 * the popup canvas, stores the opponent, chat id and type, and requests the player's info over
 * HTTP. When the GET_PLAYER_INFO event arrives, ProcessKEvent parses it into a UserModel and
 * fillData fills the texts, icons and battle-hero slots; until then, Start shows placeholder
 * dashes. challengeChat confirms a gold cost and sends the challenge request, and the
 * CHALLENGE_BATTLE event closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class PopupAccountBriefInfo : GameStateListener
{
    [SerializeField]
    private Image m_ImageAccount;
    [SerializeField]
    private Image m_ImageBorder;
    [SerializeField]
    private Image m_ImageRank;
    [SerializeField]
    private Text m_TextVip;
    [SerializeField]
    private Text m_TextName;
    [SerializeField]
    private Text m_TextTrophy;
    [SerializeField]
    private Text m_TextLevel;
    [SerializeField]
    private Text m_TextServer;
    [SerializeField]
    private Text m_TextLc;
    [SerializeField]
    private List<GameObject> m_LstGoBattleHeroes;
    [SerializeField]
    private Image iconMedal;

    [SerializeField]
    private GameObject btn_Challenge;

    /// <summary>
    /// Set by fillData, so Start skips the placeholders if the data arrived before Start ran.
    /// </summary>
    private bool m_HasFillData;
    /// <summary>
    /// A negative value means there is no chat context; fillData shows the challenge button only
    /// when this is zero or more.
    /// </summary>
    public int idChat = -1;
    public int idOpp = 0;
    public int type = 0; //1: challenge chat thuong, 2: mo ruong rong 

    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<TweenPopup>().onShow();
      
        //nếu chưa filldata
        if (!m_HasFillData)
        {
            m_TextVip.text = string.Empty;
            m_TextName.text = "--";
            m_TextName.text = "--";
            m_TextTrophy.text = "--";
            m_TextLevel.text = "--";
            m_TextServer.text = string.Empty;
            m_TextLc.text = "--";
            Util.hideGo(m_ImageRank.gameObject);
        }
    }

    public void buttonCloseClick()
    {
        m_HasFillData = false;//reset lại trạng thái filldata
        Destroy(gameObject);
    }

    /// <summary>
    ///  ham fill data
    /// </summary>
    private void fillData(UserModel userModel)
    {
        //nếu idChat >=0 có thể challenge
        if (idChat >= 0)
        {
            Util.showGo(btn_Challenge);
        }
        else {
            Util.hideGo(btn_Challenge);
        }
        
        m_HasFillData = true;
        Util.showGo(m_ImageRank.gameObject);
        m_TextName.text = userModel.baseInfo.screenname;
        m_TextTrophy.text = Util.FormatThreeDot(userModel.baseInfo.trophy);
        m_TextVip.text = userModel.baseInfo.vipId + string.Empty;
        m_TextLevel.text = "Cấp độ: " + userModel.baseInfo.level;
        m_ImageRank.sprite = Util.getRankIcon(userModel.rankCup);
        m_TextServer.text = string.Empty;
        m_ImageAccount.sprite = Util.getSpriteHeroHead(userModel.baseInfo.idAvatar);
        // Only the first battle hero's resKey, parsed with type 100, chooses the avatar border
        // sprite; with no battle heroes, the border keeps its prefab sprite.
        List<HeroModel> battleHeroesInfo = userModel.getListBattleHeroModel();
        if (battleHeroesInfo.Count > 0)
        {
            HeroModel hmAvatar = battleHeroesInfo[0];
            BaseItemUI.ItemTexture iTextureAvatar = BaseItemUI.parseFromType(100, hmAvatar.resKey, 0);
            m_ImageBorder.sprite = iTextureAvatar.borderSprite;
        }

        // Only as many heroes as there are UI slots are shown and summed. For example, 7 heroes
        // with 5 slots fills 5 slots and totals those 5 getLucChien values.
        int fillSize = battleHeroesInfo.Count;
        if (fillSize > m_LstGoBattleHeroes.Count)
            fillSize = m_LstGoBattleHeroes.Count;
        int totalLc = 0;
        for (int i = 0; i < fillSize; ++i)
        {
            GameObject goInfoHero = m_LstGoBattleHeroes[i];
            goInfoHero.GetComponent<HeroBriefInfo>().ShowHeroInfo(battleHeroesInfo[i]);
            totalLc += battleHeroesInfo[i].getLucChien();

        }
        m_TextLc.text = "Lực chiến: " + Util.FormatThreeDot(totalLc);

        // A medal id of zero or less hides the medal's parent object; otherwise the sprite is
        // built from the id and the parent is shown.
        if (userModel.baseInfo.idMedal <= 0)
        {
            Util.hideGo(iconMedal.transform.parent.gameObject);
        }
        else
        {
            iconMedal.sprite = Util.createSpriteMedal(userModel.baseInfo.idMedal);
            Util.showGo(iconMedal.transform.parent.gameObject);
        }
    }
    
    
    /// <summary>
    /// No user data is passed in here; the popup fills itself later, when the GET_PLAYER_INFO event
    /// reaches ProcessKEvent.
    /// </summary>
    public static void ShowYourSelf(int idOpponent, int idChat = -1, int type = 0)
    {
        GameObject go = GameObject.Instantiate(Util.createPrefab("Prefabs/Common/PopupAccountBriefInfo")) as GameObject;
        go.transform.SetParent(Util.CanvasPopupPanel);
        PopupAccountBriefInfo pop = go.GetComponent<PopupAccountBriefInfo>();
        pop.idChat = idChat;
        pop.idOpp = idOpponent;
        pop.type = type;

        Debug.Log("-------- get player info: " + idOpponent);
        GGHttpRequest.getInstance().getPlayerInfo(idOpponent);
    }
    
    //load data make chat
    public void challengeChat() {
        // Copies the fields into locals, so the confirm callback sends the values present at click
        // time.
        int idOpponent = idOpp;
        int idChatss = idChat;
        int typeSS = type;
        Debug.Log("ID MESS: " + idChatss);

        // The challenge costs 5 gold; with less gold, the user is offered the store popup instead
        // of the request.
        int Cost = 5;
        if (UserModel.User.baseInfo.gold >= Cost)
        {
            PopupConfirm.showYourSelf(" Khiêu chiến mất " + UIText.StringColor(Cost + " vàng", "yellow") +". Bạn có chắc chắn không?", "Đồng ý", "Hủy", (object a) =>
            {
                GGHttpRequest.getInstance().challengeBattle(idOpponent, idChatss, typeSS);
            });
        }
        else
        {

            PopupConfirm.showYourSelf("Yêu cầu nạp thêm vàng!", "Đồng ý", "Hủy bỏ", (object a) => 
            {
                PopupBenifetStoreIAP.ShowYourself(2);
            });
        }
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        base.ProcessKEvent(eventId, data);
        if (eventId == XConstant.GET_PLAYER_INFO)
        {
            melrano.Login json = GGHttpRequest.parse<melrano.Login>(data);
            UserModel um = new UserModel();
            um.parse(json, false);
            // vipId is overwritten with the response's strCountdown value before the data is
            // shown.
            um.baseInfo.vipId = json.user.strCountdown;

            Debug.Log("Medal: " + json.user.medal);

            fillData(um);
        }
        else if (eventId == XConstant.CHALLENGE_BATTLE)
        { 
            // A challenge response closes and destroys this popup.
            buttonCloseClick();
          
        }
    }
}
