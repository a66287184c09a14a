using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Effect for a horse just called from its souls: the horse card is shown for a moment, then the
/// effect runs the caller's callback and removes itself.
/// </summary>
public class EffectCallHorse : MonoBehaviour
{
	private const float SHOW_TIME = 2f;

	[SerializeField]
	private Image m_ImgHorse;

	private Action onDoneCallback;

	IEnumerator Start()
	{
		yield return new WaitForSeconds(SHOW_TIME);
		if (onDoneCallback != null) {
			onDoneCallback();
		}
		Destroy(gameObject);
	}

	public static void ShowYourself(int horseId, Action onDone)
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/Effects/EffectCallHorse", Util.CanvasPopupPanel);
		EffectCallHorse effect = go.GetComponent<EffectCallHorse>();
		effect.m_ImgHorse.sprite = Util.getSpriteHorseCard(horseId);
		effect.onDoneCallback = onDone;
	}
}
