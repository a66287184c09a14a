/*
 * Shows one game event's title, feature text and icon, an optional background and a countdown in
 * seconds, and forwards clicks on its help, ranking, reward and action buttons. A caller fills it
 * through SetInfo, which hides the three optional buttons. The caller then shows each one again by
 * registering its callback with the matching setter, so the setters must run after SetInfo. The
 * repeat timer built in Start is advanced by Time.deltaTime each frame from Update. On each tick
 * it lowers m_TimeLeft toward zero and rewrites the time text through GetTimeInFormat.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoxGameEventInfo : MonoBehaviour
{
	public Image m_ImageFeat;
	public Text m_TextTitle;
	public Text m_TextTime;
	public Text m_TextFeat;
	public GameObject m_GroupDecor;
	public GameObject m_GroupTabSub;
	public Image m_ImageBgr;
	private ActionRepeatTimer m_CountDownTimer;
	public GameObject m_GoFeat;
	/// <summary>
	/// Remaining seconds. SetInfo sets it and the timer lowers it. It is public but hidden in the
	/// Inspector.
	/// </summary>
	[HideInInspector]
	public int m_TimeLeft;
	public GameObject m_GoButtonHelp;
	public GameObject m_GoButtonBxh;
	public GameObject m_GoButtonReward;
	public GameObject m_GoButtonAction;
	private System.Action m_BxhClickCallback;
	private System.Action m_RewardClickCallback;
	private System.Action m_ActionClickCallback;
	private string m_Desc = "";
	private System.Collections.Generic.List<GameEventInfo> m_LstEventInfoSub = new System.Collections.Generic.List<GameEventInfo>();
	private int m_CurrentEventSubId;

	void Start ()
	{
		// The timer only exists after Start, which is why Update checks for null. The count stops
		// at zero, but UpdateTime still runs on every tick, so the text stays in step with
		// m_TimeLeft.
		m_CountDownTimer = new ActionRepeatTimer (1.0f, delegate() {
			if( m_TimeLeft > 0 ){
				m_TimeLeft--;
			}
			UpdateTime();
		});
	}

	/// <summary>
	/// The background image and the decor group are toggled as opposites: a non-empty path shows
	/// the loaded sprite, and an empty one shows the decor instead.
	/// </summary>
	public void SetBackground(string pathBgr){
		if (!Util.IsStringEmpty (pathBgr)) {
			m_ImageBgr.gameObject.SetActive (true);
			m_ImageBgr.sprite = PopupGameEvents.LoadEventSprite (pathBgr);
			m_GroupDecor.SetActive (false);
		} else {
			m_ImageBgr.gameObject.SetActive (false);
			m_GroupDecor.SetActive (true);
		}
	}

	public void SetInfo(string eventTitle, int timeLeft, string featDesc, string pathIconFeat, string strDesc = "",bool isSub = false){
		m_TextTitle.text = eventTitle;
		m_TextFeat.text = featDesc;
		m_ImageFeat.sprite = PopupGameEvents.LoadEventSprite (pathIconFeat);
		m_TimeLeft = timeLeft;
		m_Desc = strDesc;
		// With no description the help button is hidden, since ButtonHelpClick would only show
		// m_Desc in the help popup.
		if (Util.IsStringEmpty (strDesc)) {
			m_GoButtonHelp.SetActive(false);
		}
		// The feature group is hidden only when both the text and the icon path are empty. Either
		// one alone keeps it visible.
		if(string.IsNullOrEmpty(featDesc) && string.IsNullOrEmpty(pathIconFeat)){
			m_GoFeat.SetActive(false);
		}
		// The optional buttons start hidden, and each one reappears when its callback setter is
		// called. The null checks allow prefabs that lack some of these buttons.
		if(m_GoButtonBxh != null){
			m_GoButtonBxh.SetActive(false);
		}
		if(m_GoButtonReward != null){
			m_GoButtonReward.SetActive(false);
		}
		if(m_GoButtonAction != null){
			m_GoButtonAction.SetActive(false);
		}

		// This uses Unity's object-to-bool check, so the step is skipped when no sub-tab group is
		// assigned or the group was destroyed.
		if(m_GroupTabSub){
			if(isSub){
				m_GroupTabSub.SetActive(true);
			}else{
				m_GroupTabSub.SetActive(false);
			}
		}

		// Writes the time text right away so it is correct before the first timer tick.
		UpdateTime ();
	}

	public void SetFeatValue(int numFeat){
		m_TextFeat.text = numFeat + "";
	}

	public void ButtonHelpClick(){
		PopupHelp.showYourself(this.m_TextTitle.text,m_Desc);
	}

	public void SetBxhClickCallback(System.Action cb){
		if(m_GoButtonBxh != null){
			m_GoButtonBxh.SetActive(true);
		}
		m_BxhClickCallback = cb;
	}

	public void SetRewardClickCallback(System.Action cb){
		if(m_GoButtonReward != null){
			m_GoButtonReward.SetActive(true);
		}
		m_RewardClickCallback = cb;
	}

	public void SetActionClickCallback(System.Action cb,string label = ""){
		if (!string.IsNullOrEmpty (label)) {
			m_GoButtonAction.GetComponentInChildren<Text>().text = label;
		}
		if(m_GoButtonAction != null){
			m_GoButtonAction.SetActive(true);
		}
		m_ActionClickCallback = cb;
	}

	public void ButtonBxhClick(){
		if (m_BxhClickCallback != null) {
			m_BxhClickCallback();
		}
	}

	public void ButtonRewardClick(){
		if (m_RewardClickCallback != null) {
			m_RewardClickCallback();
		}
	}

	public void ButtonActionClick(){
		if (m_ActionClickCallback != null) {
			m_ActionClickCallback();
		}
	}

	void UpdateTime(){
		m_TextTime.text = GetTimeInFormat (m_TimeLeft);
	}

	/// <summary>
	/// Splits seconds into hours, minutes and seconds: for example 3725 gives 1, 2 and 5, shown as
	/// "01:02:05". Negative input clamps to 0, and 0 returns an empty string, so the time text goes
	/// blank when the countdown ends.
	/// </summary>
	public string GetTimeInFormat( int totalSec){
		if (totalSec < 0) {
			totalSec = 0;
		}
		int hour = totalSec / 3600;
		int minute = (totalSec % 3600) / 60;
		int seconds = (totalSec % 3600) % 60;
		if (totalSec > 0) {
			return formatHourNumber (hour) + ":" + formatHourNumber (minute ) + ":" + formatHourNumber(seconds);
		}
		return "";
	}

	/// <summary>
	/// Pads a single digit with a leading zero (7 becomes "07", 12 stays "12"). Values of 100 or
	/// more keep all their digits.
	/// </summary>
	string formatHourNumber(int value) {
		if (value > 9) {
			return value.ToString ();
		}
		return "0" + value.ToString ();
	}

	void Update ()
	{
		if (m_CountDownTimer != null) {
			m_CountDownTimer.UpdateTimer (Time.deltaTime);
		}
	}
}
