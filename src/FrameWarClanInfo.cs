/*
 * Shows the war header: both clans' info panels, the stage and turns text, and an h:m:s countdown.
 * SetCountDown stores the seconds and builds an ActionUpdateCaller around UpdateTime with 1.0f.
 * Update feeds it Time.deltaTime each frame, so nothing ticks before SetCountDown is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class FrameWarClanInfo : MonoBehaviour
{

    public ClanWarInfo m_InfoAlly;
    public ClanWarInfo m_InfoEnemy;

    public Text m_TextWarStage;
    public Text m_TextPlayerTurn;
    public Text m_TextCountDown;

    private long mTimeCountDown;
    private ActionUpdateCaller mActionUpdateCaller;

    // Use this for initialization
    void Start()
    {
    }

    public void SetCountDown(long timeToCountDown)
    {
        mTimeCountDown = timeToCountDown;
        Debug.Log("------- second count down: " + timeToCountDown);
        // Each call replaces the previous caller, so only the latest countdown is driven.
        mActionUpdateCaller = new ActionUpdateCaller(UpdateTime, 1.0f);
    }

    void UpdateTime()
    {
        // Stops at zero rather than going negative.
        if(mTimeCountDown > 0)
        {
            mTimeCountDown -= 1;
        }
        // For example, 3725 seconds decrements to 3724, which is 1 hour, then 124 seconds gives 2
        // minutes and 4 seconds, shown as "01:02:04".
        long hourC = mTimeCountDown / 3600;
        long leftC = (mTimeCountDown % 3600);
        long minuC = leftC / 60;
        long secoC = leftC % 60;
        m_TextCountDown.text = formatShit(hourC) + ":" + formatShit(minuC) + ":" + formatShit(secoC);
    }

    /// <summary>
    /// Pads single digits with a leading zero. Values of 10 or more, including hours of 100 and
    /// above, are printed in full.
    /// </summary>
    string formatShit(long l)
    {
        if(l < 10)
        {
            return "0" + l;
        }
        return l + "";
    }
    // Update is called once per frame
    void Update()
    {
        if(mActionUpdateCaller != null)
        {
            mActionUpdateCaller.UpdateCaller(Time.deltaTime);
        }
    }
}
