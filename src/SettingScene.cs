using UnityEngine;

/// <summary>
/// Settings screen (opened from the home's bottom menu): the music and sound effects toggles, which
/// switch and save GGSoundManager's flags, and back to the home.
/// </summary>
public class SettingScene : GameStateListener
{
	[SerializeField]
	private ToggleScript m_ToggleMusic;
	[SerializeField]
	private ToggleScript m_ToggleSFX;

	void Start()
	{
		fillData();
	}

	private void fillData()
	{
		if (GGSoundManager.Sound.isMusicOn) m_ToggleMusic.SetOn(); else m_ToggleMusic.SetOff();
		if (GGSoundManager.Sound.isSFXOn) m_ToggleSFX.SetOn(); else m_ToggleSFX.SetOff();
	}

	public void onMusicClick()
	{
		GGSoundManager.Sound.onOffMusic();
		fillData();
	}

	public void onSFXClick()
	{
		GGSoundManager.Sound.onOffSFX();
		fillData();
	}

	public void onBackClick()
	{
		LoadScene("HomeScene");
	}
}
