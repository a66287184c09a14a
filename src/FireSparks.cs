/*
 * Plays a one-shot spark animation at random intervals. The timer made in Start fires after 6 to
 * 13 seconds, plays the animation and re-arms itself with a new random delay, while Update
 * advances it each frame.
 */
using UnityEngine;
using Spine.Unity;

public class FireSparks : MonoBehaviour {

	public SkeletonGraphic m_SkeletonGraphic;
	private ActionOnceTimer m_ActionOneTimer;

	// Use this for initialization
	void Start () {
		float randomTime = UnityEngine.Random.Range(6f, 13f);
		m_ActionOneTimer = new ActionOnceTimer(randomTime, delegate {
			PlayFireAnimation();
			float randomTime2 = UnityEngine.Random.Range(6f, 13f);
			m_ActionOneTimer.Reset(randomTime2);
		});
	}

	public void PlayFireAnimation ()
	{
		string animName =  "Run";
		m_SkeletonGraphic.AnimationState.SetAnimation(0, animName, false);
	}

	// Update is called once per frame
	void Update () {
		if( m_ActionOneTimer != null )
		{
			m_ActionOneTimer.UpdateTimer(Time.deltaTime);
		}
	}
}
