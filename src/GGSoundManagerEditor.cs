/*
 * MonoBehaviour that plays music on one AudioSource and SFX through pooled copies of a prefab, and
 * survives scene loads. Each clip name gets a child container named GGClip_ plus the name, holding
 * up to MAX_SFX instances, and an inactive instance is reused before a new one is made. Update
 * purges pooled instances every TIME_CEAR_POOL seconds and whenever the loaded scene changes.
 * GGSoundManager reaches this component through the object name GGSoundManager, which showYourSelf
 * gives the instantiated prefab.
 */
using UnityEngine;

public class GGSoundManagerEditor : MonoBehaviour {
    
    private static float TIME_CEAR_POOL = 5f;
    private static int MAX_SFX = 5;
    [SerializeField]
    private AudioSource m_AudioSource;
    [SerializeField]
    private GameObject m_SFXPool;

    private string curScene;
    private float time;

    
	// Use this for initialization
	void Awake () {
        // Applies the saved music preference before anything plays; reading it also creates the
        // GGSoundManager singleton if needed.
        m_AudioSource.mute = !GGSoundManager.Sound.isMusicOn;
        // Keeps the whole root object, so pooled SFX and the music source persist across scene
        // loads.
        DontDestroyOnLoad (transform.root.gameObject);
	}

	void Start() {
		curScene = Application.loadedLevelName;
	}

	// Update is called once per frame
	void Update () {
        // A scene change calls clearSound in clear-all mode, which also destroys active instances.
        if(!Application.loadedLevelName.Equals(curScene)) {
            curScene = Application.loadedLevelName;
            clearSound(true);
        }
        time += Time.deltaTime;
        if(time >= TIME_CEAR_POOL) {
            time = 0f;
            clearSound();
        }
	}

	public float Volume {
		set{
			// Clamps to the 0..1 range; for example 1.5 becomes 1 and -0.2 becomes 0.
			if(value > 1)
				value = 1;
            if(value < 0)
                value = 0;
			m_AudioSource.volume = value;
		}
	}

	public void MuteMusic() {
        if(!m_AudioSource.mute)
			m_AudioSource.mute = true;
		else
			m_AudioSource.mute = false;
	}
    /// <summary>
    /// Counts playBattleSound calls; its parity picks both tracks: after the first call battle uses
    /// fight1 and theme uses theme1, after the second fight and theme.
    /// </summary>
    private int soundBattle;
    /// <summary>
    /// Returns the container for the name, creating it if missing, plus its first inactive child,
    /// or null when every child is active; callers read both from the two-element array.
    /// </summary>
    private Transform[] findSound(string name) {
        Transform myParent = transform.Find("GGClip_" + name);
        if(myParent == null)
        {
            GameObject obj = new GameObject("GGClip_" + name);
            obj.transform.parent = transform;
            myParent = obj.transform;
        }
        
        Transform newClip = null;
        foreach (Transform child in myParent.transform) {
            // Inactive children are treated as free for reuse.
            if(!child.gameObject.activeSelf)
            {
                newClip = child;
                break;
            }
        }
        return new Transform[]{myParent,newClip};
    }

	public void playSFX(AudioClip clip, bool loop) {

        if (!GGSoundManager.Sound.isSFXOn) {
            return;
        }
        Transform[] result = findSound(clip.name);
        Transform myParent = result[0];
        Transform newClip = result[1];
        if(newClip == null)
        {
            int childCount = myParent.childCount;
            // When the container already holds MAX_SFX instances and none is inactive, the request
            // is dropped without sound.
            if(childCount < MAX_SFX)
            {
                GameObject obj = Instantiate(m_SFXPool) as GameObject;
                obj.name = "GGClip_" + clip.name;
                obj.transform.parent = myParent.transform;
                AudioSource aSource = obj.GetComponent<AudioSource>();
                aSource.clip = clip;
                aSource.Play();
                aSource.loop = loop;
            }
        }else
        {
            newClip.gameObject.SetActive(true);
            AudioSource aSource = newClip.gameObject.GetComponent<AudioSource>();
            aSource.Play();
            aSource.loop = loop;
        }
	}
	public void playSFX(string clipname, bool loop) {
        if (!GGSoundManager.Sound.isSFXOn) {
            return;
        }
        Transform[] result = findSound(clipname);
        Transform myParent = result[0];
        Transform newClip = result[1];
        if(newClip == null)
        {
            int childCount = myParent.childCount;
            if(childCount < MAX_SFX)
            {
                GameObject obj = Instantiate(m_SFXPool) as GameObject;
                obj.name = "GGClip_" + clipname;
                obj.transform.parent = myParent.transform;
                // Loads from the Resources folder under Sounds/; a missing asset leaves the clip
                // null.
                AudioClip realClip = createAudioClip("Sounds/"+clipname);
                AudioSource aSource = obj.GetComponent<AudioSource>();
                aSource.clip = realClip;
                aSource.Play();
                aSource.loop = loop;
            }
        }else
        {
            newClip.gameObject.SetActive(true);
            AudioSource aSource = newClip.gameObject.GetComponent<AudioSource>();
            aSource.Play();
            aSource.loop = loop;
        }
	}

    public void playBattleSound() {
        soundBattle++;
        AudioClip audioClip = null;
        if (soundBattle % 2 == 0)
        {
            audioClip = Resources.Load<AudioClip>("Sounds/fight");
        }
        else
        {
            audioClip = Resources.Load<AudioClip>("Sounds/fight1");
        }
        m_AudioSource.clip = audioClip;
        m_AudioSource.Play();
    }
    public void playThemeSound()
    {
        AudioClip audioClip = null;

        // Does not advance soundBattle, so the theme follows the most recent battle track choice.
        if (soundBattle % 2 == 0)
        {
            audioClip = Resources.Load<AudioClip>("Sounds/theme");
        }
        else
        {
            audioClip = Resources.Load<AudioClip>("Sounds/theme1");
        }
        m_AudioSource.clip = audioClip;
        m_AudioSource.Play();
    }

    public void stopSFX(string clipname) {
        Transform myParent = transform.Find("GGClip_" + clipname);
        if(myParent == null) {
            return ;
        }
        // Stops playback but leaves the instances active, so findSound will not pick them for
        // reuse.
        for(int i = 0; i < myParent.childCount; i++) {
            myParent.GetChild(i).GetComponent<AudioSource>().Stop();
        }
    }

    /// <summary>
    /// Without clearAll only inactive instances are destroyed; the per-clip containers themselves
    /// stay.
    /// </summary>
    private void clearSound(bool clearAll = false) {
        foreach (Transform child in transform) {
            for(int i = 0; i < child.childCount - 1; i++)
            {
                Transform obj = child.GetChild(i);
                if(clearAll)
                    Destroy(obj.gameObject);
                else if(!obj.gameObject.activeSelf)
                    Destroy(obj.gameObject);
            }
        }
    }

    public void onDestroy()
    {
        Destroy(transform.gameObject);
    }
    private AudioClip createAudioClip(string path)
    {
        AudioClip clip;
        clip = (AudioClip)Resources.Load(path);
        return clip;
    }

    /// <summary>
    /// Instantiates the prefab only when no object named GGSoundManager exists, and names it so the
    /// lookups by name find it.
    /// </summary>
    public static void showYourSelf()
    {
        GameObject obj = GameObject.Find("GGSoundManager");
        if(obj == null)
        {
            obj = Instantiate(Util.createPrefab("Prefabs/Common/GGSoundManager")) as GameObject;
            obj.name = "GGSoundManager";
        }
    }
}
