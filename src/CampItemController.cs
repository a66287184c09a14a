/*
 * Drives one camp tile on an event map. InitData stores the camp data and click callback, freezes
 * the Spine graphic, and picks which of ruin, camp, name bar and fee bar are visible from the
 * strike and reward URLs. ItemCampClick passes the stored data to the callback. The two coroutines
 * either run the frozen animation for a fixed time or switch it to the destroyed look and then
 * call back. InitData must run first, because the other methods rely on the stored data and the
 * initialised graphic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using Spine;

public class CampItemController : MonoBehaviour
{
    public string typeCamp = string.Empty;
    public GameObject m_ObjRuin;
    public GameObject m_ObjPointSoldier;
    public GameObject m_BarName;
    public GameObject m_BarFee;
    public Image iconPrice;
    public Text fee_txt;
    public SkeletonGraphic m_ObjCamp;
    /// <summary>
    /// A later InitData call that passes a null callback keeps the previous one.
    /// </summary>
    private Action<CampInfo> m_CampClickCallback;
    private CampInfo m_Data;
    public void InitData(CampInfo info, Action<CampInfo> cb)
    {
        if (cb != null)
        {
            m_CampClickCallback = cb;
        }
        m_Data = info;
        // A time scale of zero holds the Spine animation still until AnimCampAttack or
        // CampExplosive set it to 1.
        m_ObjCamp.timeScale = 0f;
        Util.initSpineEvent(m_ObjCamp, "Building" + typeCamp, "Attack", true);

        if (Util.IsStringEmpty(info.m_UrlStrike) && Util.IsStringEmpty(info.m_UrlReward)) //Không đánh, k trả thưởng
        {
            Util.hideGo(m_ObjRuin);
            Util.showGo(m_ObjCamp.gameObject);
            Util.showGo(m_BarName);
            Util.hideGo(m_BarFee);
        }
        else if (Util.IsStringEmpty(info.m_UrlStrike) && !Util.IsStringEmpty(info.m_UrlReward) || info.m_UrlReward.Equals("x") || info.m_UrlStrike.Equals("x")) //Không đánh, trả thưởng
        {
            // Because && binds tighter than ||, this branch is also reached when either URL equals
            // the literal "x", whatever the other URL holds.
            Util.showGo(m_ObjRuin);
            Util.hideGo(m_ObjCamp.gameObject);
            Util.hideGo(m_BarName);
            Util.hideGo(m_BarFee);
        }
        else if (!Util.IsStringEmpty(info.m_UrlStrike) && Util.IsStringEmpty(info.m_UrlReward)) //Đánh, K trả thưởng
        {
            // When both URLs are set and neither is "x", no branch runs and the visibility set by
            // earlier calls stays as it was.
            iconPrice.sprite = PopupGameEvents.LoadEventSprite(info.m_PathImageFeat);
            fee_txt.text = string.Empty + info.m_FeeAttack;
            Util.hideGo(m_ObjRuin);
            Util.showGo(m_ObjCamp.gameObject);
            Util.hideGo(m_BarName);
            Util.showGo(m_BarFee);
        }
    }

    public void ItemCampClick()
    {
        // Clicks before InitData, and clicks on a camp with neither URL, do nothing.
        if (m_Data == null)
            return;
        if (Util.IsStringEmpty(m_Data.m_UrlStrike) && Util.IsStringEmpty(m_Data.m_UrlReward))
            return;
        if (m_CampClickCallback != null)
        {
            m_CampClickCallback(m_Data);
        }
    }

    public IEnumerator AnimCampAttack(float timeAtk)
    {
        // Lets the held animation play for 1.5 seconds, then freezes it again.
        m_ObjCamp.timeScale = 1;
        yield return new WaitForSeconds(1.5f);
        m_ObjCamp.timeScale = 0;
    }
    public IEnumerator CampExplosive(Action cb)
    {
        m_ObjCamp.timeScale = 1;
        // Switches to the non-looping "Die" animation and shows the ruin; the callback fires 0.4
        // seconds later.
        Util.initSpineEvent(m_ObjCamp, "Building_no", "Die", false );
        Util.showGo(m_ObjRuin);
        yield return new WaitForSeconds(0.4f);
        if (cb != null)
        {
            cb();
        }
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
