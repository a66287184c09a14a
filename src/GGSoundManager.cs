/*
 * Lazily created singleton that holds the music and SFX on/off preferences, loading them from
 * PlayerPrefs with 1 (on) as the default and saving each toggle at once. Playback requests go to
 * the GGSoundManagerEditor component on the scene object named GGSoundManager, which is looked up
 * by name on each call; when that object is absent the request is silently dropped. SFX and music
 * requests are filtered by the stored flags before being forwarded.
 */
using UnityEngine;

public class GGSoundManager
{
	private static GGSoundManager instance;
	
    public GGSoundManager() {
        music = PlayerPrefs.GetInt("Music",1);
        sfx = PlayerPrefs.GetInt("SFX",1);
	}
    /// <summary>
    /// Created on first access; onDestroy clears it so the next access rereads PlayerPrefs.
    /// </summary>
    public static GGSoundManager Sound{
        get{
            if(instance == null){
                instance = new GGSoundManager();
            }
            return instance;
        }
    }
    private int music{get;set;}
    private int sfx{get;set;}
    /// <summary>
    /// Any stored value other than 1 counts as off.
    /// </summary>
    public bool isMusicOn{
        get { return music == 1; }
    }
    public bool isSFXOn{
        get { return sfx == 1; }
    }

    /// <summary>
    /// Also destroys the scene sound object through its component, so the preference holder and the
    /// player are torn down together.
    /// </summary>
    public static void onDestroy()
    {
        instance = null;
        GameObject soundObj = GameObject.Find("GGSoundManager");
        if(soundObj != null)
            soundObj.GetComponent<GGSoundManagerEditor>().onDestroy();
    }
	
	public void onOffSFX() {
        if(sfx == 1)
            sfx = 0;
        else
            sfx = 1;

		PlayerPrefs.SetInt("SFX",sfx);
        PlayerPrefs.Save();
	}
	public void onOffMusic() {
        if(music == 1)
            music = 0;
        else
            music = 1;

		PlayerPrefs.SetInt("Music",music);
        PlayerPrefs.Save();

        GameObject soundObj = GameObject.Find("GGSoundManager");
        if(soundObj != null)
            soundObj.GetComponent<GGSoundManagerEditor>().MuteMusic();
	}
    public void pauseMusic()
    {
        GameObject soundObj = GameObject.Find("GGSoundManager");
        if(soundObj != null)
            soundObj.GetComponent<GGSoundManagerEditor>().Volume = 0;
    }

    public void resumeMusic()
    {
        GameObject soundObj = GameObject.Find("GGSoundManager");
        // Volume returns to 1 only when music is enabled; otherwise it stays at the 0 set by
        // pauseMusic.
        if(soundObj != null && isMusicOn)
            soundObj.GetComponent<GGSoundManagerEditor>().Volume = 1;
    }

	public void playSFX(AudioClip clip, bool loop = false) {

		// A null clip is logged here and then ignored by the check below.
		if(clip == null)
            Debug.Log ("--------- Null audio clip");

		if(this.isSFXOn && clip != null){
            GameObject soundObj = GameObject.Find("GGSoundManager");
            if(soundObj != null)
                soundObj.GetComponent<GGSoundManagerEditor>().playSFX(clip,loop);
        }
	}
	public void playSFX(string clipname, bool loop = false) {
        if(this.isSFXOn) {
            GameObject soundObj = GameObject.Find("GGSoundManager");
            if(soundObj != null)
                soundObj.GetComponent<GGSoundManagerEditor>().playSFX(clipname,loop);
        }
	}

    public void playMusicTheme() {
        if (isMusicOn) {
            GameObject soundObj = GameObject.Find("GGSoundManager");
            if(soundObj != null)
                soundObj.GetComponent<GGSoundManagerEditor>().playThemeSound();
        }
    }

    public void playMusicBattle() {
        if (isMusicOn) {
            GameObject soundObj = GameObject.Find("GGSoundManager");
            if(soundObj != null)
                soundObj.GetComponent<GGSoundManagerEditor>().playBattleSound();
        }
    }

    public void stopSFX(string clipname) {
        GameObject soundObj = GameObject.Find("GGSoundManager");
        if(soundObj != null)
            soundObj.GetComponent<GGSoundManagerEditor>().stopSFX(clipname);
    }
}
