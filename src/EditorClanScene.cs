using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Clan war editor: the leader puts members' heroes into the five teams of ClanWarEditorModel and
/// saves the line-up. Each member may give only one hero. The members' heroes (ClanWarEditorModel
/// lstMember, asked for at start) are listed in CellHeroMember cells; a picked one goes into the team being edited.
/// </summary>
public class EditorClanScene : GameStateListener
{
	/// <summary>
	/// A member and the hero that member already gave to a team.
	/// </summary>
	public class MemberHero
	{
		public string mUserNameOwner;
		public string mHeroName;

		public MemberHero(string userNameOwner, string heroName)
		{
			mUserNameOwner = userNameOwner;
			mHeroName = heroName;
		}
	}

	public static EditorClanScene mInstance;

	/// <summary>
	/// Parent of the member hero cells.
	/// </summary>
	public Transform m_TfHeroMember;

	[HideInInspector]
	public int currentTeam;

	private List<CellHeroMember> mCells = new List<CellHeroMember>();

	protected override void Awake()
	{
		base.Awake();
		mInstance = this;
	}

	void Start()
	{
		ClanWarEditorModel.Instance.lstMember.Clear();
		GGHttpRequest.getInstance().clanEventListMember(ClanWarEditorModel.Instance.clanID);
	}

	/// <summary>
	/// Each CLAN_EVENT_LIST_MEMBER action of the answer is one member: a Login with the member's
	/// user and heroes.
	/// </summary>
	public override void ProcessKEvent(int eventId, byte[] data)
	{
		base.ProcessKEvent(eventId, data);
		if (eventId == XConstant.CLAN_EVENT_LIST_MEMBER) {
			HeroMemberModel member = new HeroMemberModel();
			member.mData = new UserModel();
			member.mData.parse(GGHttpRequest.parse<melrano.Login>(data), false);
			ClanWarEditorModel.Instance.lstMember.Add(member);
			fillHeroMembers();
		}
	}

	/// <summary>
	/// One cell per member's hero, made once and refilled after a pick, so a member who gave a
	/// hero shows it.
	/// </summary>
	private void fillHeroMembers()
	{
		int i = 0;
		foreach (HeroMemberModel member in ClanWarEditorModel.Instance.lstMember) {
			foreach (HeroModel hero in member.mData.dataHero.Values) {
				if (i == mCells.Count) {
					mCells.Add(Util.createPrefabWithParent("Prefabs/EditorClanScene/CellHeroMember", m_TfHeroMember).GetComponent<CellHeroMember>());
					mCells[i].m_HeroMemberSelectedCb = onHeroMemberSelected;
				}
				mCells[i++].SetCellInfo(member.mData.baseInfo.username, member.mData.baseInfo.screenname, hero);
			}
		}
	}

	public void onTeamClick(int team)
	{
		currentTeam = team;
	}

	/// <summary>
	/// A copy of the member's hero goes to the end of the current team, unless a member
	/// already gave that hero.
	/// </summary>
	private void onHeroMemberSelected(string username, int heroId)
	{
		if (ClanWarEditorModel.Instance.checkHeroBattle(heroId)) {
			return;
		}
		HeroMemberModel member = ClanWarEditorModel.Instance.lstMember.Find(m => m.mData.baseInfo.username == username);
		member.choseHero = heroId;
		ClanHeroBattle hero = new ClanHeroBattle();
		hero.name = username;
		hero.userID = (int)member.mData.baseInfo.id;
		hero.mHero = member.mData.getHero(heroId).ShallowCopy();
		hero.mHero.slotNumber = ClanWarEditorModel.Instance.lstTeam[currentTeam].lstHero.Count;
		ClanWarEditorModel.Instance.lstTeam[currentTeam].lstHero.Add(hero);
		fillHeroMembers();
	}

	public List<MemberHero> GetListMemberAndHeroContributed()
	{
		List<MemberHero> lst = new List<MemberHero>();
		foreach (ClanTeam team in ClanWarEditorModel.Instance.lstTeam) {
			foreach (ClanHeroBattle hero in team.lstHero) {
				lst.Add(new MemberHero(hero.name, hero.mHero.name));
			}
		}
		return lst;
	}

	public void onSaveClick()
	{
		GGHttpRequest.getInstance().clanEventSortBattle();
	}
}
