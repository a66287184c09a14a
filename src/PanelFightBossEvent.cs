/*
 * Shows one boss-fight event. LoadEventData stores the detail URL and hands the event to
 * LoadEvent, which fills the info box, builds the boss asset paths from the boss id, sets the HP
 * bar, picks between the hit and reward buttons, and starts the idle or death animation.
 * ButtonHitBossClick and ButtonRequestRewardClick send requests through HttpEventLoader. When a
 * reply has status 0 they start DelayReloadEventData, which fetches the stored detail URL again
 * and runs LoadEvent on the new data. LoadEventData must run before either button handler, because
 * both read m_GameEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;
using System;
using Spine.Unity;
using Spine;
using AnimationState = Spine.AnimationState;

public class PanelFightBossEvent : MonoBehaviour
{
    public BoxGameEventInfo m_BoxEventInfo;
    public UnityEngine.UI.Image m_ImageBossBgr;
    public UnityEngine.UI.Image m_ImageHit;
    private GameFightBossEvent m_GameEvent;
    public UnityEngine.UI.Slider m_SliderHp;
    public GameObject m_GoBoxItemCost;
    public UnityEngine.UI.Text m_TextItemCost;
    public UnityEngine.UI.Text m_TextHpPercent;
    public GameObject m_GoButtonHit;
    public GameObject m_GoButtonGetReward;
    public EffectHitBoss m_EffectHitBoss;
    public SkeletonGraphic m_SkeletonGraphic;
    /// <summary>
    /// Set only by LoadEventData; every reload after a hit or a reward claim requests this same
    /// URL.
    /// </summary>
    private string m_UrlEventDetail = string.Empty;
    /// <summary>
    /// Both clips are loaded per boss in LoadEvent and played together on a successful hit.
    /// </summary>
    private AudioClip m_AudioHit;
    private AudioClip m_AudioHurt;

    void Start()
    {
    }

    /// <summary>
    /// Public entry point. Reloads call LoadEvent directly, so the stored detail URL stays
    /// unchanged across them.
    /// </summary>
    public void LoadEventData(string urlEventDetail, GameFightBossEvent gameEvent)
    {
        m_UrlEventDetail = urlEventDetail;
        LoadEvent(gameEvent);
    }

    private void LoadEvent(GameFightBossEvent gameEvent)
    {
        m_GameEvent = gameEvent;
        
        m_BoxEventInfo.SetInfo(gameEvent.m_EventTitle, gameEvent.m_TimeLeft, gameEvent.m_FeatDesc,
            gameEvent.m_PathImageFeat, gameEvent.m_Desc, false);

        m_BoxEventInfo.SetBackground(gameEvent.m_PathImageBgr);

        // The hit button image reuses the feat image path.
        m_ImageHit.sprite = PopupGameEvents.LoadEventSprite(gameEvent.m_PathImageFeat);

        // Load boss ảnh bgr, file ảnh sẽ có tên : "Boss101_BG"
        // Load effect hit boss, "Boss101_Hit"
        // Sound hit: "Sound_Hit101", sound boss hurt: "Sound_Boss_Hurt101"

        string idBoss = m_GameEvent.m_BossId;

        // Every asset sits in the same folder. For boss id "101" the paths come out as
        // "monster/Boss101_BG", "monster/Boss101", "monster/Boss101_Hit", "monster/Sound_Hit101"
        // and "monster/Sound_Boss_Hurt101".
        string bossBgrFolder = "monster/";
        string bossBgrFile = "Boss" + idBoss + "_BG";
        string bossSpineFile = "Boss" + idBoss;
        string bossHitEffSpineFile = "Boss" + idBoss + "_Hit";
        string soundHit = "Sound_Hit" + idBoss;
        string soundHurt = "Sound_Boss_Hurt" + idBoss;

        string pathBossBgrFolder = bossBgrFolder + bossBgrFile;
        string pathBossSpineFile = bossBgrFolder + bossSpineFile;
        string pathBossHitEffSpineFile = bossBgrFolder + bossHitEffSpineFile;
        string pathSoundHit = bossBgrFolder + soundHit;
        string pathSoundHurt = bossBgrFolder + soundHurt;

        m_ImageBossBgr.sprite = PopupGameEvents.LoadEventSprite(pathBossBgrFolder);

        // The lambda captures this call's gameEvent, and each reload sets it again, so the rewards
        // popup always shows the latest reward lists.
        m_BoxEventInfo.SetRewardClickCallback(() => { PopupShowRewards.ShowYourSelf(gameEvent.m_LstReward, gameEvent.m_LstSpecialReward); });

        m_TextItemCost.text = gameEvent.m_FeatCostPerHit + "";

        // Remaining HP as a fraction, where 1.0f forces float division: total 200 and lost 50 give
        // 150/200 = 0.75.
        float percent = (1.0f * (gameEvent.m_TotalHp - gameEvent.m_LostHp)/ gameEvent.m_TotalHp);

        Debug.Log("------- Hp Left / total: " + gameEvent.m_LostHp + " / " + gameEvent.m_TotalHp);
        m_SliderHp.value = percent;
        // The cast truncates rather than rounds, so 0.999 shows as "99%".
        int percentHp = (int) (percent*100);
        m_TextHpPercent.text = percentHp + "%";

        // A non-empty reward URL means a reward can be claimed, so the hit button is swapped for
        // the claim button.
        if (Util.IsStringEmpty(gameEvent.m_UrlGetReward))
        {
            m_GoButtonHit.SetActive(true);
            m_GoButtonGetReward.SetActive(false);
        }
        else
        {
            m_GoButtonHit.SetActive(false);
            m_GoButtonGetReward.SetActive(true);
        }

		PopupGameEvents.LoadEventSkeleton(m_SkeletonGraphic, pathBossSpineFile);
		PopupGameEvents.LoadEventSkeleton(m_EffectHitBoss.m_SkeletonGraphic, pathBossHitEffSpineFile);

		m_EffectHitBoss.m_DurationEffect = m_GameEvent.m_DurationEffect;
		
		m_AudioHit = PopupGameEvents.LoadEventAudioClip(pathSoundHit);
		m_AudioHurt = PopupGameEvents.LoadEventAudioClip(pathSoundHurt);

		// A scale of zero or below would collapse or mirror the boss, so it falls back to 1.
		float scale = gameEvent.m_Scale;
		if (scale <= 0)
		{
			scale = 1;
		}
		if (m_SkeletonGraphic != null)
		{
		    m_SkeletonGraphic.gameObject.transform.localScale = new Vector3(scale, scale, scale);
		}

        // This is an exact float comparison, so only lost HP equal to total HP (for example 200 of
        // 200) plays Die. Any other value plays Idle.
        if (percent == 0) //neu boss da het mau thi chet
        {
            PlayAniBossDie();
        }
        else
        {
            PlayAniBossIdle();
        }

    }

	/// <summary>
	/// All boss animations use track 1, and SetAnimation replaces whatever is playing there.
	/// Nothing plays while the skeleton has no AnimationState yet.
	/// </summary>
	public void PlayAniBossIdle()
	{
        if (m_SkeletonGraphic.AnimationState != null)
        {
            m_SkeletonGraphic.AnimationState.SetAnimation(1, "Idle", true);
        }
    }

    public void PlayAniBossDie()
    {
        if (m_SkeletonGraphic.AnimationState != null)
        {
            m_SkeletonGraphic.AnimationState.SetAnimation(1, "Die", true);
        }
    }

    /// <summary>
    /// Hit plays once, and Idle is queued on the same track with delay 0, so it follows when Hit
    /// ends.
    /// </summary>
    public void PlayAniBossBeHit()
    {
        if (m_SkeletonGraphic.AnimationState != null)
        {
            m_SkeletonGraphic.AnimationState.SetAnimation(1, "Hit", false);
            m_SkeletonGraphic.AnimationState.AddAnimation(1, "Idle", true, 0);
        }
    }

    /// <summary>
    /// Waits delay seconds, then requests the stored detail URL. A reply that does not parse to a
    /// GameFightBossEvent is ignored, and the panel keeps its current data.
    /// </summary>
    IEnumerator DelayReloadEventData(float delay)
    {
        yield return new WaitForSeconds(delay);

        Action<string> completeCallback = delegate(string s)
        {
            GameEventData result = HttpEventLoader.ParseEventData(GameEventInfo.TEMPLATE_FIGHT_BOSS, s);
			if (result is GameFightBossEvent)
			{
                GameFightBossEvent evtData = (GameFightBossEvent)result; // ket qua tra ve khong chua eventId va eventTimeLeft
                // The event id comes from the current event, and the time left comes from the info
                // box, before the panel is refilled.
                evtData.m_EventId = m_GameEvent.m_EventId;
                evtData.m_TimeLeft = m_BoxEventInfo.m_TimeLeft;
                LoadEvent((GameFightBossEvent) result);
            }
        };
        HttpEventLoader lstEventLoader = new HttpEventLoader(this, completeCallback);
        lstEventLoader.SendRequest(m_UrlEventDetail);
    }

    public void ButtonHitBossClick()
    {
        Debug.Log("----- URL hit boss:" + m_GameEvent.m_UrlHitBoss);
        // The resource check is done locally against the cached event, so no request is sent when
        // the player has too few resources.
        if (m_GameEvent.m_CurrentFeatValue < m_GameEvent.m_FeatCostPerHit)
        {
            Toast.show("Không đủ tài nguyên", 1.5f);
            return;
        }

        // Without a hit URL the click does nothing.
        if (Util.IsStringEmpty(m_GameEvent.m_UrlHitBoss))
        {
            return;
        }
        Action<string> completeCallback = delegate(string s)
        {
            Debug.Log("----- json:" + s);
            var ins = JSONNode.Parse(s);
            
            JSONClass result = ins as JSONClass;
            // Status 0 means success. For any other status the server's desc text is shown in a
            // confirm popup.
            int status = result["status"].AsInt;
            string desc = (string)result["desc"];
            
            if (status == 0)
            {
                if (m_EffectHitBoss != null)
                {
                    m_EffectHitBoss.PlayEffect();
                }

                PlayAniBossBeHit();
                
                GGSoundManager.Sound.playSFX(m_AudioHit, false);
                GGSoundManager.Sound.playSFX(m_AudioHurt, false);

                // Effect, hit animation and both sounds start at once, and half a second later the
                // HP bar and buttons are rebuilt from fresh server data.
                StartCoroutine(DelayReloadEventData(0.5f));
            }
            else
            {
                PopupConfirm.showYourSelf(desc, "Đóng");
            }
        };

        HttpEventLoader lstEventLoader = new HttpEventLoader(this, completeCallback);
        // The request URL is the event's hit URL combined with the event id by GetUrlEventHitBoss.
        lstEventLoader.SendRequest(HttpEventLoader.GetUrlEventHitBoss(m_GameEvent.m_UrlHitBoss, m_GameEvent.m_EventId));
    }

    public void ButtonRequestRewardClick()
    {
        if (Util.IsStringEmpty(m_GameEvent.m_UrlGetReward))
        {
            return;
        }

        Action<string> completeCallback = delegate(string s)
        {
            Debug.Log("----- json:" + s);
            var ins = JSONNode.Parse(s);
            
            JSONClass result = ins as JSONClass;
            int status = result["status"].AsInt;
            string desc = (string)result["desc"];
            
            if (status == 0) //thanh cong
            {
                // After a successful claim the data reloads with no wait, so the buttons switch
                // straight away.
                StartCoroutine(DelayReloadEventData(0f));
            }
            else
            {
                PopupConfirm.showYourSelf(desc, "Đóng");
            }
        };

        HttpEventLoader lstEventLoader = new HttpEventLoader(this, completeCallback);
        // The claim URL goes through the same builder as the hit URL, with the event id added.
        lstEventLoader.SendRequest(HttpEventLoader.GetUrlEventHitBoss(m_GameEvent.m_UrlGetReward, m_GameEvent.m_EventId));
    }

    /// <summary>
    /// Loads the skeleton data and material from Resources by adding suffixes to one base path:
    /// "monster/Boss101" looks up "monster/Boss101_SkeletonData" and "monster/Boss101_Material".
    /// Initialize(true) then rebuilds the graphic from them.
    /// </summary>
    public void LoadSpineSkeletonCanvas(SkeletonGraphic ani, string asset)
    {
        var skAsset = (SkeletonDataAsset)Resources.Load<UnityEngine.Object>(asset + "_SkeletonData");
        ani.skeletonDataAsset = skAsset;

        var material = (Material)Resources.Load<UnityEngine.Object>(asset + "_Material");
        ani.material = material;

        ani.Initialize(true);
    }

    void Update()
    {
    }
}
