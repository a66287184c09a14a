/*
 * Reusable picker that lists hero heads in a grid and lets the user toggle a bounded number of
 * them. The caller opens it with ShowYourSelf, sets the selectability check and result callback,
 * then calls ShowData. ShowData builds one head per hero, lets a caller callback draw it and wires
 * each HeroHeadSelectable back to HeroHeadCheckStateChanged. Done passes the selected ids to the
 * callback and destroys the popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupSelectMultiHeroes : MonoBehaviour
{
    [SerializeField] private Transform m_TfScrollContent;
    [SerializeField] private GridLayoutGroup m_GridLayout;

    private List<GameObject> m_LstGoHerosHead = new List<GameObject>();

    [HideInInspector]
    public List<int> m_LstIdHeroCheck = new List<int>();
    private int m_MinHeroRequired = 1;
    private int m_MaxHeroAllow = 5;

    public delegate void DelegateShowHeroHeadData(GameObject goHead, HeroModel hm);

    public delegate bool DelegateCheckHeroCanBeSelected(int heroId);
    public DelegateCheckHeroCanBeSelected m_CheckHeroCanBeSelectedDelegate;

    public delegate void DelegateListHeroSelected(List<int> lstHerosId);
    public DelegateListHeroSelected m_ListSelectHerosCb;


    void Start()
    {

    }

    public void ButtonCloseClick()
    {
        Destroy(gameObject);
    }

    public void ButtonDoneClick()
    {
        // The minimum is checked only here on Done, while the maximum is enforced on each click.
        if (m_LstIdHeroCheck.Count < m_MinHeroRequired)
        {
            Toast.show("Hãy chọn ít nhất " + m_MinHeroRequired + " tướng", 1.5f);
            return;
        }
        if (m_ListSelectHerosCb != null)
            m_ListSelectHerosCb(m_LstIdHeroCheck);
        Destroy(gameObject);
    }

    /// <summary>
    /// Set the check delegate before calling this, because preselection goes through
    /// SetHeroChecked, which uses it.
    /// </summary>
    public void ShowData(GameObject goPrefab, Vector2 sizeItem, List<HeroModel> lstAllHero, List<int> lstHeroCheck, DelegateShowHeroHeadData loadHeroInfoCb, int minHeroRequired = 1, int maxHeroAllow = 5)
    {
        m_MinHeroRequired = minHeroRequired;
        m_MaxHeroAllow = maxHeroAllow;
        m_GridLayout.cellSize = sizeItem;
        foreach (var hm in lstAllHero)
        {
            var head = Object.Instantiate(goPrefab, m_TfScrollContent);
            m_LstGoHerosHead.Add(head);

            if (loadHeroInfoCb != null)
            {
                loadHeroInfoCb(head, hm);
            }

            var hhsImg = head.GetComponent<HeroHeadSelectable>();
            if (hhsImg != null)
            {
                hhsImg.m_HeroId = hm.resKey;
                hhsImg.m_HeroSwitchCheckStateCb = HeroHeadCheckStateChanged;
            }
        }
        // Preselected ids that fail the check or have no matching head are left out of the
        // selection.
        SetListHerosCheck(lstHeroCheck);
    }

    public static PopupSelectMultiHeroes ShowYourSelf()
    {
        var goPopup = Instantiate(Util.createPrefab("Prefabs/Scene/KhoLuyen/PopupSelectMultiHeroes")) as GameObject;
        goPopup.transform.SetParent(Util.CanvasPopupPanel);
        var scrPopup = goPopup.GetComponent<PopupSelectMultiHeroes>();
        return scrPopup;
    }

    public void HeroHeadCheckStateChanged(int heroId, bool selected)
    {
        // Deselecting removes the id; selecting is refused with a toast once the limit is reached,
        // e.g. with a maximum of 5 the sixth pick shows the toast and is not added.
        if (!selected)
        {
            m_LstIdHeroCheck.Remove(heroId);
            SetHeroChecked(heroId, false);
        }
        else
        {
            if (m_LstIdHeroCheck.Count < m_MaxHeroAllow)
            {
                var hasSelected = SetHeroChecked(heroId, true);
                if (hasSelected)
                    m_LstIdHeroCheck.Add(heroId);
            }
            else
            {
                Toast.show("Chỉ được chọn tối đa " + m_MaxHeroAllow + " tướng", 1.5f);
            }
        }
    }

    public void ClearHeadSelection()
    {
        m_LstIdHeroCheck.Clear();
        foreach (var goHeroHead in m_LstGoHerosHead)
        {
            var ssCheckImg = goHeroHead.GetComponent<HeroHeadSelectable>();
            if (ssCheckImg == null) continue;
            ssCheckImg.SetSelect(false);
        }
    }

    public void SetListHerosCheck(List<int> lstHeroIdCheck)
    {
        ClearHeadSelection();
        foreach (var heroId in lstHeroIdCheck)
        {
            var hasSelected = SetHeroChecked(heroId, true);
            if (hasSelected)
                m_LstIdHeroCheck.Add(heroId);
        }
    }

    /// <summary>
    /// Returns true only if a head with that id exists; a selection blocked by the delegate returns
    /// false without touching any head, and deselection skips the delegate.
    /// </summary>
    public bool SetHeroChecked(int heroId, bool selected)
    {
        var hasFound = false;

        if (selected)
        {
            if (m_CheckHeroCanBeSelectedDelegate != null)
            {
                var canBeSelected = m_CheckHeroCanBeSelectedDelegate(heroId);
                //-- hero này không thỏa mãn để được phép chọn
                if (!canBeSelected) return false;
            }
        }

        // Every head with a matching id is updated, not just the first one.
        foreach (var goHeroHead in m_LstGoHerosHead)
        {
            var ssCheckImg = goHeroHead.GetComponent<HeroHeadSelectable>();
            if (ssCheckImg == null) continue;
            if (heroId == ssCheckImg.m_HeroId)
            {
                ssCheckImg.SetSelect(selected);
                hasFound = true;
            }
        }
        return hasFound;
    }
}
