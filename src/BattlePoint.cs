/*
 * Handles the end of a battle. Done either plays the end-game effect at once for replays or mode
 * 0, opens a test result popup when no verify id is set, or sends a verify request and starts a
 * timer. ProcessKEvent sets receiveDone when the event matching serviceVerifyId arrives. If more
 * than five seconds pass without it, Update shows an error popup whose button, like the close
 * button, returns to BattleModel's backScene.
 */
using UnityEngine;
using weldarel;
using System;

public class BattlePoint : GameStateListener {
    public GUIText pointMe;
    public GUIText pointEnemy;
    public SpriteRenderer iconStatus;
    public Sprite spriteLose;
    public GGButton mButtonClose;
    private int currentPointMe;
    private int currentPointEnemy;
    private int tmpPointMe;
    private int tmpPointEnemy;
    public EndGame mGame;
    private int speed = 10;
    private float tmpTime;
    private bool waitingVerify;
    public bool receiveDone;

    public void updatePointMe(int point)
    {
        // Adds to a running total rather than replacing it, so a negative point lowers the total.
        tmpPointMe += point;
    }

    public void updatePointEnemy(int point)
    {
        tmpPointEnemy += point;
    }

    void Start() {
        // The close button is wired once in Start, so it works only after this component has
        // started.
        mButtonClose.onClick.Add(new EventDelegate(closeClicked));
    }

    public void closeClicked()
    {
        LoadScene(BattleModel.getInstance().backScene, false);
    }

    // Update is called once per frame
    void Update() {
        // The timer advances only after Done has sent a verify request.
        if (waitingVerify)
        {
            tmpTime += Time.deltaTime;
        }
        // The timer starts when the verify request is sent in Done, so after five seconds this check runs
        // every frame until receiveDone is set.
        if (tmpTime > 5f)
        {
            if (!receiveDone)
            {
                // Setting receiveDone before showing the popup stops it from being opened again on
                // every later frame.
                if (BattleModel.getInstance().serviceVerifyId != 0)
                {
                    receiveDone = true;
                    PopupConfirm.showYourSelf("Có lỗi xảy ra trong trận đánh.", "Thoát", string.Empty, delegate(System.Object a)
                    {
                        closeClicked();
                    });
                }
            }
        }
    }

 

    public void Done()
    {
        // Replays and mode 0 skip verification. receiveDone is set here so the timeout in Update
        // can never fire.
        if (BattleModel.getInstance().isReplay || BattleModel.getInstance().modeType == 0)
        {
            Debug.Log("-------- Show battle end game replay");
            receiveDone = true;
            ShowPopupEndGame();
        }
        else
        {
            Debug.Log("-------- Show battle end game test");
            if (BattleModel.getInstance().serviceVerifyId == 0)
            {
                GameObject o = Util.createPrefabWithParent("Prefabs/BattleScene/PopupBattleEndGame", Util.CanvasPopupPanel);
                o.GetComponent<PopupEndGame>().initDataTest();
            }
            else
            {
                // The timer is reset before waiting starts, so each verify request gets the full
                // five seconds.
                tmpTime = 0f;
                waitingVerify = true;
                GGHttpRequest.getInstance().verifyBattle();
            }
        }
    }

    void ShowPopupEndGame() {
        BattleScene scene1 = FindObjectOfType(typeof(BattleScene)) as BattleScene;
        if (scene1 != null)
        {
            // The coroutine runs on this component, not on the scene. If no BattleScene is found,
            // no end-game effect is shown.
            StartCoroutine(scene1.runEffectShowEndGame(BattleResultModel.getInstance().result));
        }
    }

    public override void ProcessKEvent(int eventId, byte[] data)
    {
        // The base handling runs first. Any event whose id equals serviceVerifyId then counts as
        // the verify response.
        base.ProcessKEvent(eventId, data);
        if (eventId == BattleModel.getInstance().serviceVerifyId)
        {
            receiveDone = true;
        }
    }
}
