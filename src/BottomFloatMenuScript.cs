/*
 * Bottom menu button handlers that each either switch to another scene through the inherited
 * LoadScene(name, false) or open the chat popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class BottomFloatMenuScript : GameStateListener {
	
	public void Start(){
		
	}

    public void onInbox()
    {
        // Clears the PvP log flag and list before the inbox scene loads.
        UserModel.getInstance().getLogPvp = false;
        UserModel.getInstance().listLogPvp.Clear();
        LoadScene("InboxScene", false);
    }

	public void onButtonTuiDo()
    {
		LoadScene ("ItemUseScene", false);
	}
	public void onCardHeroClick()
    {
		LoadScene ("CardHeroScene", false);
	}

	public void onChatClick()
	{
        PopupChatControl.ShowYoursefl(0, null);	
	}
	
	public void onSettingClick()
    {
        LoadScene("SettingScene", false);
    }

	public override void ProcessKEvent(int actionId, byte[] data)
	{
		base.ProcessKEvent (actionId, data);
	}
}
