/*
 * Handles the bottom-menu buttons. Each scene button loads its scene only when it isn't already
 * the current scene. NapClick opens the store popup, and onStage does nothing.
 */
using UnityEngine;

public class MenuBottomScript : MonoBehaviour
{
	public void onWorldMapClick()
	{
		
		if(!Game.Instance.netControl.isSameScene("WorldMapScene"))
		{
			Game.Instance.netControl.loadScene("WorldMapScene", true);
		}
	}
	
	public void onSortHeroCardScene()
	{
		if(!Game.Instance.netControl.isSameScene("SortHeroCard"))
		{
			Game.Instance.netControl.loadScene("SortHeroCard", true);
		}
	}
	
	public void onHomeSceneClick()
	{
		if(!Game.Instance.netControl.isSameScene("HomeScene"))
		{
			Game.Instance.netControl.loadScene("HomeScene", true);
		}
	}
	
	public void NapClick()
	{
		PopupBenifetStoreIAP.ShowYourself(2);
	}
	
	public void pvpBtnClicked()
	{
		
		// PVP is gated by player level; below the level, a 1.5 s toast names the required level
		// instead.
		if (UserModel.User.baseInfo.level >= XConstant.UNLOCK_PVP_LV)
		{
			bool a = Game.Instance.netControl.isSameScene("PvpScene");
			
			if (!a)
			{
				Game.Instance.netControl.loadScene("PvpScene", true);
			}
		}
		else
		{
			Toast.show("Bạn cần đạt cấp độ " + XConstant.UNLOCK_PVP_LV, 1.5f);
		}
	}
	
	public void onStage()
	{
	}
}
