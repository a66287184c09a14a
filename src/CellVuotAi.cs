/*
 * Displays one stage cell: its sprite, a grey tint when locked, and its index number.
 */
using UnityEngine;
using UnityEngine.UI;

public class CellVuotAi : MonoBehaviour {
	public Image	mUiImageStage;
	public Text mUiTextNumber;
	private StageInfo	mStageInfo;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ShowInfo(StageInfo stageInfo) {
		mStageInfo = stageInfo;
		// Resources.Load gives null for a missing path, leaving the image without a sprite.
		Sprite sprite = Resources.Load<Sprite>(stageInfo.mSpritePath);
		mUiImageStage.sprite = sprite;
		if (stageInfo.mUnlocked) {
			mUiImageStage.color = new Color(1f, 1f, 1f, 1f);
		}
		else {
			// Locked: equal grey on all channels, about 35 percent, fully opaque.
			mUiImageStage.color = new Color(0.34509805f, 0.34509805f, 0.34509805f, 1f);
		}
		if(mUiTextNumber) {
			mUiTextNumber.text = stageInfo.mStageIndex + "";
		}
	}

	public void ButtonAiClick() {
		Debug.Log ("-------- click on button vuot ai");
	}

}
