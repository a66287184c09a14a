/*
 * Fills a header panel once in Start with the current user's rank icon, screen name, formatted
 * trophy count and rank label, all read from UserModel, and opens the rank help popup when asked.
 */
using UnityEngine;
using melrano;
using DG.Tweening;
using UnityEngine.UI;
public class RankInfor : MonoBehaviour {
    public Image rankIcon;
    public Text labelName;
    public Text labelCup;
	public Text labelRankName;

	// Use this for initialization
	void Start () {
        rankIcon.sprite = Util.getRankIcon(UserModel.getInstance().rankCup);
        labelName.text = UserModel.getInstance().baseInfo.screenname;
        if(UserModel.getInstance().rankCup>0)
        {
            labelRankName.text = UserModel.getInstance().rankCup+"";
        }
        labelCup.text = Util.FormatThreeDot(UserModel.getInstance().baseInfo.trophy) +"";
		labelRankName.text ="Hạng: "+Util.getRankName (UserModel.getInstance().rankCup) +" "+Util.getRankNumber (UserModel.getInstance().rankCup);
	}
	public void helpRank()
	{		
		// The popup prefab is created under the shared popup canvas.
		Util.createPrefabWithParent ("Prefabs/RankScene/PopupRankHelp", Util.CanvasPopupPanel);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
