/*
 * Ranking popup. ShowYourSelf instantiates the prefab under the popup canvas and calls fillData.
 * fillData starts a coroutine that waits 0.1 s, sets the cell binder once, and fills the pool with
 * the rank entries. Start plays the TweenPopup show animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using System.Linq;
using SimpleJSON;
using System;

public class PopupBxhEvent : GameStateListener {

    public VerticalPoolGroup m_PoolGroup;
    private bool m_InitPool = false;

    void Start()
    {
        gameObject.GetComponent<TweenPopup>().onShow();
    }

    public void buttonCloseClick()
    {
        Destroy(gameObject);
    }

    private void fillData(List<EventRankEntity> lstRankEntity)
    {
        StartCoroutine(delayFillData(lstRankEntity));
    }

    private IEnumerator delayFillData(List<EventRankEntity> lstRankEntity)
    {
        // The coroutine runs on this popup, so destroying the popup within the 0.1 s wait stops it
        // before the list is filled.
        yield return new WaitForSeconds(0.1f);
        
        Debug.Log("------- Num bxh: " + lstRankEntity.Count);

        if (!m_InitPool)
        {
            m_PoolGroup.howToUseCellData((go, data) =>
            {
                CellBxhEvent cell = go.GetComponent<CellBxhEvent>();
                EventRankEntity newData = (EventRankEntity)data;
                cell.ShowData(newData);
            });
            m_InitPool = true;
        }

        var lstTop = new List<System.Object>();
        foreach (var data in lstRankEntity)
        {
            System.Object obj = data;
            lstTop.Add(obj);
        }

        // Each entry is bound by CellBxhEvent.ShowData, in the order the list gives.
        m_PoolGroup.setAdapter(lstTop);
    }

    public static void ShowYourSelf(List<EventRankEntity> lstRankEntity)
    {
        GameObject go = Instantiate(Util.createPrefab("Prefabs/GameEvent/PopupBxhEvent")) as GameObject;
        go.transform.SetParent(Util.CanvasPopupPanel);
        PopupBxhEvent popup = go.GetComponent<PopupBxhEvent>();
        popup.fillData(lstRankEntity);
    }
}
