/*
 * MonoBehaviour base that registers with Game.Instance.handler in Awake and unregisters in
 * OnDestroy, so overrides must call base; the two virtual handlers are empty hooks, and scene
 * loading and comparison go to Game.Instance.netControl.
 */
using UnityEngine;
using ProtoBuf;
using melrano;

public class GameStateListener : MonoBehaviour { 

	protected virtual void Awake(){
		Game.Instance.handler.Add (this);

	}
	void Start () {
		
	}
	public virtual void OnDestroy(){
		Game.Instance.handler.Remove (this);

	}
	void Update () { 

	}

	public virtual void ProcessKEvent (int eventId, byte[] data) {
	}

	public virtual void RequestHttpComplete( string key, string data){
	}

	public void LoadScene(string scene, bool isShowAnim = false){
		
		Game.Instance.netControl.loadScene (scene, isShowAnim);
	}

    public bool isSameScene(string scene)
    {
        return Game.Instance.netControl.isSameScene(scene);
    }

    public bool activeSelf
    {
        get { return gameObject.activeSelf; }
    }
}
