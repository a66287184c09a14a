/*
 * Horizontal paged clan-war map built from a server reply. ProcessKEvent parses the ally and enemy
 * member vectors, and SetPlayerInfo creates one enemy page and one ally page for every six
 * enemies, placed side by side MAP_WIDTH apart. It also sets both clans' war progress. SetViewMode
 * shows one set of pages and selects a unit on the current page. Dragging moves the content
 * horizontally, and OnEndDrag snaps to the nearest visible page, resetting selections when the
 * page changes. GetWarPlayerInfo searches every parsed player by username.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using DG.Tweening;
using melrano;

public class ScrollClanWarMapOld : GameStateListener, IBeginDragHandler, IDragHandler, IEndDragHandler {
	[SerializeField]
	private RectTransform mRectContent;

    [SerializeField]
    private GameObject m_PrefabMapEnemy;
    [SerializeField]
    private GameObject m_PrefabMapAlly;

    [SerializeField]
    private FrameWarPlayerInfo m_FramePlayerInfo;
	[SerializeField]
	private FrameWarClanInfo m_FrameClanInfo;

	private Vector2 mSizeCanvas;
    /// <summary>
    /// Spacing between pages. It also sets the left drag limit in OnDrag.
    /// </summary>
    private const int MAP_WIDTH = 599;
    private const int MAP_HEIGHT = 592;
    private const int PLAYER_PER_MAP = 6;
    /// <summary>
    /// Holds the enum's default value until SetViewMode assigns one.
    /// </summary>
    private ClanChienScene.MapViewMode m_ViewMode;

    private List<GameObject> m_LstGoMapEnemy = new List<GameObject>();
    private List<GameObject> m_LstGoMapAlly = new List<GameObject>();
    private int m_NumMap;
	private List<ClanWarPlayerInfo> m_LstAllPlayer = new List<ClanWarPlayerInfo>();

	private Vector2 mPointBeginDrag;
	private Vector2 mPosContentBeginDrag;

    /// <summary>
    /// Index of the page last snapped to. It starts at 0, is written by OnEndDrag and is read by
    /// SetViewMode.
    /// </summary>
    private int m_IndexCurrentMap;

	void Start() {
		GameObject goCanvas = GameObject.Find("Canvas");
		RectTransform rtCanvas = goCanvas.GetComponent<RectTransform>();
		mSizeCanvas = new Vector2(rtCanvas.rect.width, rtCanvas.rect.height);
	}

    private void SetPlayerInfo(List<ClanWarPlayerInfo> lstPlayerAlly, List<ClanWarPlayerInfo> lstPlayerEnemy) {
		// Allies and enemies are joined into one list so GetWarPlayerInfo can search both clans.
		m_LstAllPlayer.AddRange(lstPlayerAlly);
		m_LstAllPlayer.AddRange(lstPlayerEnemy);

        // The base count and the extra partial page both come from enemies; 13 enemies give
        // 2 + 1 = 3 maps.
        int numMapEnemy = lstPlayerEnemy.Count / PLAYER_PER_MAP  + (lstPlayerEnemy.Count % PLAYER_PER_MAP > 0 ? 1 : 0);
        m_NumMap = numMapEnemy;

        Vector2 nextMapPos = Vector2.zero;
        for (int i = 0; i < numMapEnemy; i++) {
            string mapText = (i + 1) + "/" + numMapEnemy;
            // The enemy and ally pages for index i share one position, and SetViewMode keeps only
            // one set active.
            GameObject goMapEnemy = GameObject.Instantiate(m_PrefabMapEnemy, mRectContent) as GameObject;
            RectTransform rtMapAlly = goMapEnemy.GetComponent<RectTransform>();
            rtMapAlly.anchoredPosition = nextMapPos;
            goMapEnemy.SetActive(false);

            ClanWarMap clanWarMap1 = goMapEnemy.GetComponent<ClanWarMap>();
            int posStart = i * PLAYER_PER_MAP;
            int range = PLAYER_PER_MAP;
            // The last enemy page takes only the remainder. With 13 enemies, page 2 starts at 12
            // and takes 1.
            if (posStart + range > lstPlayerEnemy.Count) {
                range = lstPlayerEnemy.Count - posStart;
            }

            List<ClanWarPlayerInfo> eLst = lstPlayerEnemy.GetRange(posStart, range);
            clanWarMap1.SetMapInfo(i, mapText, eLst, ShowClanPlayerInfo);

            GameObject goMapAlly = GameObject.Instantiate(m_PrefabMapAlly, mRectContent) as GameObject;
            RectTransform rtMapEnemy = goMapAlly.GetComponent<RectTransform>();
            rtMapEnemy.anchoredPosition = nextMapPos;
            goMapAlly.SetActive(false);

            ClanWarMap clanWarMap2 = goMapAlly.GetComponent<ClanWarMap>();
            // The ally range is clamped to the ally list separately.
            int aRange = Mathf.Clamp(lstPlayerAlly.Count - posStart, 0, PLAYER_PER_MAP);
            // Ally pages exist even when empty. With 8 allies, page 2 starts at 12, the clamp
            // gives 0, and the page gets an empty list.
            List<ClanWarPlayerInfo> aLst = aRange > 0 ? lstPlayerAlly.GetRange(posStart, aRange) : new List<ClanWarPlayerInfo>();
            clanWarMap2.SetMapInfo(i, mapText, aLst, ShowClanPlayerInfo);

            // Pages sit at x = 0, 599, 1198 and so on.
            nextMapPos += new Vector2(MAP_WIDTH, 0);

            m_LstGoMapEnemy.Add(goMapEnemy);
            m_LstGoMapAlly.Add(goMapAlly);
        }
        // Reapplying the stored mode shows the newly built set and selects a unit on the current
        // page.
        SetViewMode(m_ViewMode);
    }

	public ClanWarPlayerInfo GetWarPlayerInfo(string username) {
		foreach (ClanWarPlayerInfo pinfo in m_LstAllPlayer) {
			// Returns the first player whose username matches with an ordinal, case-sensitive
			// compare, or null if none matches.
			if (pinfo.m_Username.Equals(username)) {
				return pinfo;
			}
		}
		return null;
	}

    public void SetViewMode(ClanChienScene.MapViewMode mode) {
        m_ViewMode = mode;
        if (mode == ClanChienScene.MapViewMode.VIEW_ALLY) {
            foreach (GameObject eMap in m_LstGoMapEnemy) {
                eMap.SetActive(false);
            }
            foreach (GameObject aMap in m_LstGoMapAlly) {
                aMap.SetActive(true);
            }
        }
        else {
            foreach (GameObject eMap in m_LstGoMapEnemy) {
                eMap.SetActive(true);
            }
            foreach (GameObject aMap in m_LstGoMapAlly) {
                aMap.SetActive(false);
            }
        }
        // Selections are cleared on the visible set only. The current page then selects a unit if
        // its index is within that set.
        List<GameObject> lsMap = null;
        if (m_ViewMode == ClanChienScene.MapViewMode.VIEW_ALLY) {
            lsMap = m_LstGoMapAlly;
        }
        else {
            lsMap = m_LstGoMapEnemy;
        }
        // reset all selection info
        foreach (GameObject map in lsMap) {
            ClanWarMap cwMap = map.GetComponent<ClanWarMap>();
            cwMap.ResetSelection();
        }
        Debug.Log("-------- INDEX CURRENT MAP: " + m_IndexCurrentMap);
        if (m_IndexCurrentMap < lsMap.Count) {
            GameObject map = lsMap[m_IndexCurrentMap];
            ClanWarMap cwMap = map.GetComponent<ClanWarMap>();
            cwMap.SetSelectFirstUnitOrMySelft ();
        }
    }

	/// <summary>
	/// Passed to every ClanWarMap as the callback for a player's unit.
	/// </summary>
	public void ShowClanPlayerInfo(ClanWarPlayerInfo cwPlayer) {
		Debug.Log("------- Show player: " + cwPlayer.m_PlayerName);
		if (m_FramePlayerInfo != null) {
			m_FramePlayerInfo.ShowPlayer(cwPlayer);
		}
	}

	// HTTP LISTENER
	public override void ProcessKEvent (int eventId, byte[] data) {
		base.ProcessKEvent (eventId, data);
		if (eventId == XConstant.DAICHIEN_CLAN_MEMBER) {
			ListCommonVector lc = GGHttpRequest.parse<ListCommonVector>(data);
			Debug.Log("------ num clan: " + lc.aVector.Count);
			// Exactly two vectors are expected, with allies at index 0 and enemies at index 1. Any
			// other count shows a toast instead.
			if (lc.aVector.Count == 2) {
                List<ClanWarPlayerInfo> clanPlayerAlly = ParserListWarPlayer(lc.aVector[0], false);
                List<ClanWarPlayerInfo> clanPlayerEnemy = ParserListWarPlayer(lc.aVector[1], true);
				Debug.Log("------ num ally/enemy : " + clanPlayerAlly.Count + "/" + clanPlayerEnemy.Count);
                SetPlayerInfo(clanPlayerAlly, clanPlayerEnemy);

				// Both totals scale with the ally count: 2 attacks and 3 flags per member. With 10
				// allies, the text reads "x/20" and the flag fraction is clanFlag / 30.
				int baseFlag = clanPlayerAlly.Count;
				MiniDaiChien dcInfo = UserModel.getInstance().miniDaichien;
				string s1 = dcInfo.totalAtk1 + "/" + (baseFlag*2);
				string s2 = dcInfo.totalAtk2 + "/" + (baseFlag*2);
				float f1 = (dcInfo.clanFlag1) * 1f / (baseFlag*3);
				float f2 = (dcInfo.clanFlag2) * 1f / (baseFlag*3);
				Debug.Log("------------ War clan progress 1: " + dcInfo.clanFlag1 + "/" + (baseFlag*3));
				m_FrameClanInfo.m_InfoAlly.SetWarProgress(s1, f1);
				m_FrameClanInfo.m_InfoEnemy.SetWarProgress(s2, f2);
			}
			else {
				Toast.show("Lỗi tải thành viên clan", 1.5f);
			}
		}
	}

    // parser data
    private List<ClanWarPlayerInfo> ParserListWarPlayer(CommonVector cv, bool isEnemy) {
        List<ClanWarPlayerInfo> lstPlayer = new List<ClanWarPlayerInfo>();
        for (int i = 0; i < cv.aString.Count / 5; i++) {
            ClanWarPlayerInfo cwPlayer = new ClanWarPlayerInfo();
            cwPlayer.m_Index = i;
			if (isEnemy) {
				cwPlayer.m_ClanId = UserModel.getInstance().miniDaichien.clanId2;
				cwPlayer.m_ClanName = UserModel.getInstance().miniDaichien.clanName2;
			}
			else {
				cwPlayer.m_ClanId = UserModel.getInstance().miniDaichien.clanId1;
				cwPlayer.m_ClanName = UserModel.getInstance().miniDaichien.clanName1;
			}
            cwPlayer.m_Username = cv.aString[i * 5];
            cwPlayer.m_PlayerName = cv.aString[i * 5 + 1];
            cwPlayer.m_OpponentNameWorstLoss = cv.aString[i * 5 + 2];
            cwPlayer.m_OpponentName1 = cv.aString[i * 5 + 3];
            cwPlayer.m_OpponentName2 = cv.aString[i * 5 + 4];

            cwPlayer.m_UserId = (int) cv.aLong[i * 10];
            cwPlayer.m_DonatedUnitId = (int) cv.aLong[i * 10 + 1];
            cwPlayer.m_DonatedUnitLevel = (int) cv.aLong[i * 10 + 2];
            cwPlayer.m_FlagWorstLoss = (int) cv.aLong[i * 10 + 3];
            cwPlayer.m_OpponentWinFlag1 = (int) cv.aLong[i * 10 + 4];
            cwPlayer.m_OpponentWinFlag2 = (int) cv.aLong[i * 10 + 5];

			cwPlayer.m_Level = (int) cv.aLong[i * 10 + 8];
			cwPlayer.m_Rank = (int) cv.aLong[i * 10 + 9];
			lstPlayer.Add(cwPlayer);
        }
        return lstPlayer;
    }
		
	void Update() {
	}

	/// <summary>
	/// Converts a screen point to centered canvas units, the same way ScrollClanWarMap2 does.
	/// </summary>
	private Vector2 ConvertMousePointerToCanvasPosition(Vector2 mousePointer) {
		Vector3 mousePos3D = Camera.main.ScreenToViewportPoint(mousePointer);
		float canvasPosInputX = mousePos3D.x * mSizeCanvas.x;
		float canvasPosInputY = mousePos3D.y * mSizeCanvas.y;
		Vector2 canvasPos = new Vector2(canvasPosInputX - mSizeCanvas.x/2, canvasPosInputY - mSizeCanvas.y/2);
		return canvasPos;
	}

	public void OnBeginDrag (PointerEventData pointerData) {
		Vector2 mousePointer = pointerData.position;
		Vector2 posBeginDrag = ConvertMousePointerToCanvasPosition(mousePointer);
		mPointBeginDrag = posBeginDrag;
		mPosContentBeginDrag = mRectContent.anchoredPosition;
	}

	public void OnDrag (PointerEventData pointerData) {
		Vector2 mousePointer = pointerData.position;
		Vector2 posNow = ConvertMousePointerToCanvasPosition(mousePointer);
		Vector2 offset = posNow - mPointBeginDrag;
		// x is limited to 200 on the right and to -(pages-1) * 599 - 200 on the left. Three pages
		// give -1398.
		float xPos = mPosContentBeginDrag.x + offset.x;
		float DELTA_X = 200;
		if (xPos > DELTA_X) {
			xPos = DELTA_X;
		}
		float MAP_LENGTH = (m_NumMap-1) * MAP_WIDTH;
		if (xPos < -(MAP_LENGTH + DELTA_X)) {
			xPos = -(MAP_LENGTH + DELTA_X);
		}
		mRectContent.anchoredPosition = new Vector2(xPos, mPosContentBeginDrag.y);
	}

	public void OnEndDrag (PointerEventData pointerData) {
        List<GameObject> lsMap = null;
        if (m_ViewMode == ClanChienScene.MapViewMode.VIEW_ALLY) {
            lsMap = m_LstGoMapAlly;
        }
        else {
            lsMap = m_LstGoMapEnemy;
        }
        Vector2 tweenPos = mRectContent.anchoredPosition;

        // determine the nearest map
        float minDeltaPos = 10000;
        float tweenOffsetX = 1;
        GameObject nearestMap = null;
        foreach (GameObject map in lsMap) {
            Vector2 mapPos = map.GetComponent<RectTransform>().anchoredPosition;
            Vector2 absolutePos = mapPos + tweenPos;
            if (Mathf.Abs(absolutePos.x) < minDeltaPos) {
                minDeltaPos = Mathf.Abs(absolutePos.x);
                tweenOffsetX = -absolutePos.x;
                nearestMap = map;
            }
        }
        if (nearestMap != null) {
            Vector2 toPos = tweenPos + new Vector2(tweenOffsetX, 0);
            iTweenHelper.MoveGameObject(mRectContent.gameObject, toPos, 0.2f, iTween.EaseType.linear);

            ClanWarMap cwMap = nearestMap.GetComponent<ClanWarMap>();
            // Selections are reset and a new unit is chosen only when the snapped page differs
            // from the stored index.
            if (m_IndexCurrentMap != cwMap.m_IndexMap) {
                // reset all selection info
                foreach (GameObject map in lsMap) {
                    ClanWarMap cwMap2 = map.GetComponent<ClanWarMap>();
                    cwMap2.ResetSelection();
                }
                cwMap.SetSelectFirstUnitOrMySelft();
            }
            m_IndexCurrentMap = cwMap.m_IndexMap;
        }
	}
}
