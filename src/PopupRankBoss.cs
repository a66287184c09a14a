/*
 * Shows a boss ranking popup in a pooled vertical list. The static show methods create the prefab
 * under the popup canvas. fillData or fillDataBoss copies the list into the adapter list. onShow
 * registers the cell binder once and then passes the adapter to the pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class PopupRankBoss : MonoBehaviour
{

    public Text Title;
    public Text LabelLastHit;
    public Image TittleLastHit;
    public GameObject objBoss;

    [SerializeField] VerticalPoolGroup m_VPool;
    private bool isInitPool = false;
    List<System.Object> adapter = new List<System.Object>();

    void Start()
    {

    }

    void Update()
    {

    }

    public void fillDataBoss(List<BossRankModel> lst, string title)
    {
        Title.text = title;
        // This variant hides objBoss and leaves the last-hit label as it is.
        objBoss.SetActive(false);
        adapter.Clear();
        for (int i = 0; i < lst.Count; i++)
        {
            adapter.Add(lst[i]);
        }
        onShow();

    }

    public void fillData(List<BossRankModel> lst, string title, string lastHitTittle, string lastHitLabel)
    {
        Title.text = title;
        LabelLastHit.text = lastHitLabel;
        adapter.Clear();
        for (int i = 0; i < lst.Count; i++)
        {
            adapter.Add(lst[i]);
        }
        onShow();
    }

    void onShow()
    {
        // initPool must run before setAdapter so the pool knows how to fill each cell when it
        // builds rows.
        initPool();
        m_VPool.setAdapter(adapter, false);
    }

    public void closeClick()
    {
        Destroy(gameObject);
    }

    private void initPool()
    {
        // isInitPool keeps the binder from being registered again when the same popup is refilled.
        if (isInitPool)
        {
            return;
        }
        isInitPool = true;
        m_VPool.howToUseCellData((GO, data) =>
        {
            BossRankItem vertical = GO.GetComponent<BossRankItem>();
            // A cell's BossRankItem is filled only for BossRankModel data; string array data
            // leaves the cell unchanged.
            if (data is BossRankModel)
            {
                vertical.initData((BossRankModel)data);
            }

            else if (data is string[])
            {
            }
        });
    }



    public static void showYourself(List<BossRankModel> lst, string title, string lastHitTittle, string lastHitLabel)
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Battleground/PopupRankBoss", Util.CanvasPopupPanel);
        PopupRankBoss item = go.GetComponent<PopupRankBoss>();
        item.fillData(lst, title, lastHitTittle, lastHitLabel);
    }

    public static void showYourselfBossRank(List<BossRankModel> lst, string title)
    {
        GameObject go = Util.createPrefabWithParent("Prefabs/Scene/Battleground/PopupRankBoss", Util.CanvasPopupPanel);
        PopupRankBoss item = go.GetComponent<PopupRankBoss>();
        item.fillDataBoss(lst, title);
    }

    public void closeBtn()
    {
        Destroy(this.gameObject);
    }

}
