using System.Collections.Generic;

/// <summary>
/// Clan war editor: the leader puts members' heroes into the five teams of ClanWarEditorModel and
/// saves the line-up. Each member may give only one hero.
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

	protected override void Awake()
	{
		base.Awake();
		mInstance = this;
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
