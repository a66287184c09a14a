/*
 * Fills a layout with one clickable entry per commission model. Clicking an entry opens the
 * auto-mode popup for that model and then hides this panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelChooseGameCommission : MonoBehaviour
{
    public Transform m_LayoutItem;
    public GameObject itemPreb;

    public PanelChooseGameCommission()
    {
    }

    public void Init(List<CommissionModel> lstGames)
    {
        // Clears earlier entries so repeated Init calls rebuild the list rather than append to it.
        // Destroy is deferred to the end of the frame.
        foreach (Transform child in m_LayoutItem)
        {
            GameObject.Destroy(child.gameObject);
        }
        foreach (CommissionModel item in lstGames)
        {
            GameObject newItem = Instantiate(itemPreb);
            newItem.transform.SetParent(m_LayoutItem);
            // SetParent keeps the world transform by default, so the local scale is reset to one.
            newItem.transform.localScale = Vector3.one;
            Util.showGo(newItem);

            ItemGameCommission itemScript = newItem.GetComponent<ItemGameCommission>();
            itemScript.InitData(item);


            itemScript.itemClickCb = data =>
            {
                // The callback's data is cast back to CommissionModel. The popup opens before the
                // panel deactivates.
                PopupAutoMode.ShowYourself((CommissionModel)data);
                CloseClick();
            };
        }
    }


    public void CloseClick()
    {
        gameObject.SetActive(false);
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
