/*
 * Offers every gem type from 1 to 7 except the current one, filling six GemItemEquip cells at the
 * given level. Each cell is wired so that a click passes its value to onCellClickCB and then
 * closes the popup. ShowYourSelf creates the popup under the popup canvas, stores the callback and
 * fills the cells.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopupListGemChangeScript : GameStateListener
{
    public List<GemItemEquip>  lstGem;
    public OnPublicDataCallback onCellClickCB;
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {

    }

    public void closePopup()
    {
        Destroy(gameObject);
    }
    public void fillData(int ignorgIdGem, int level)
    {
        List<int> lstId = new List<int>();


        // Builds the candidate ids 1 to 7 without the excluded id. For example, an excluded id of
        // 3 gives 1, 2, 4, 5, 6, 7.
        for (int i = 0; i < 7; i++)
        {

            if (ignorgIdGem - 1 != i)
            {
                lstId.Add(i+1);
            }
            
        }
        // Exactly six cells are filled, so lstGem needs at least six entries. If the excluded id
        // is outside 1 to 7, lstId holds seven ids and id 7 is not shown.
        for (int i = 0; i < 6; i++)
        {
            this.lstGem[i].fillData( lstId[i], level);
            // The lambda reads onCellClickCB when it is clicked, not when it is wired, so it uses
            // whatever callback is stored at that moment.
            this.lstGem[i].onClickCB = delegate (object data1)
            {
                int id = (int)data1;
                if (onCellClickCB != null)
                {
                    onCellClickCB(id);
                }
                this.closePopup();
            };
        }
    }



    public static GameObject ShowYourSelf(int ignorgIdGem,int level, OnPublicDataCallback onCellClickCallback=null)
    {
        GameObject objectCanvas = Util.createPrefabWithParent("Prefabs/ItemUseScene/PopupListGemChange", Util.CanvasPopupPanel);
        PopupListGemChangeScript item = objectCanvas.GetComponent<PopupListGemChangeScript>();
        item.onCellClickCB = onCellClickCallback;
        item.fillData(ignorgIdGem,level);
        return objectCanvas;
    }
}
