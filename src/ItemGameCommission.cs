/*
 * Entry for one commission game: shows its name, passes the stored model to itemClickCb on click,
 * and opens a help popup titled with the uppercased game name.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemGameCommission : MonoBehaviour {
    public Text nameGame;
    public OnPublicDataCallback itemClickCb;
    private CommissionModel model;

    public void InitData(CommissionModel data)
    {
        model = data;
        nameGame.text = data.nameGame;
    }

    public void ItemClick()
    {
        if (itemClickCb != null)
        {
            itemClickCb(model);
        }
    }

    public void HelpClick() {
        PopupHelp.showYourself("ỦY THÁC " + model.nameGame.ToUpper(), model.helpGame);
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
