/*
 * Clan member view built from a ClanMember or copied from another MemberModel. It carries position
 * codes 0 to 3 and a lookup of their display labels.
 */
using melrano;

public class MemberModel : AModel
{
		public const int CLAN_MEMBER = 0;
		public const int CLAN_ELDER = 1;
		public const int CLAN_CO_LEADER = 2;
		public const int CLAN_LEADER = 3;
		
		public int id;
		public int trophy;
		public int warPoint;
		public bool isNew;
		public string name;
		public int level;
		public int clanDonated;
		public int currDonated;
		public string kungfuClan;
		public int receiveTroop;
		public int sendTroop;
		public int position;
		public int rankTrophy;
		public int VIP;
        public int avatar;
        public bool isOnline;
        /// <summary>
        /// Copies only id, trophy, warPoint, isNew, name, level, receiveTroop and sendTroop.
        /// Donations, rank, VIP, avatar, online state and kungfuClan stay at their defaults, and
        /// position left at 0 reads as CLAN_MEMBER.
        /// </summary>
        public MemberModel(MemberModel iMemberModel)
        {
            this.id = iMemberModel.id;
            this.trophy = iMemberModel.trophy;
            this.warPoint = iMemberModel.warPoint;
            this.isNew = iMemberModel.isNew;
            this.name = iMemberModel.name;
            this.level = iMemberModel.level;
            this.receiveTroop = iMemberModel.receiveTroop;
            this.sendTroop = iMemberModel.sendTroop;
        }
        public MemberModel(ClanMember iClanMember)
        {
            this.id = iClanMember.id;
            this.trophy = iClanMember.trophy;
            this.warPoint = iClanMember.warPoint;
            this.isNew = iClanMember.isNew;
            this.name = iClanMember.name;
            this.level = iClanMember.level;
            this.clanDonated = iClanMember.clanDonated;
            this.currDonated = iClanMember.curDonated;
            this.kungfuClan = iClanMember.kungfuClan;
            this.receiveTroop = iClanMember.receiveTroop;
            this.sendTroop = iClanMember.sendTroop;
            this.position = iClanMember.position;
            // A positive lastAction counts as online; zero or negative reads as offline.
            this.isOnline = (iClanMember.lastAction <= 0) ? false : true;
            this.rankTrophy = iClanMember.rankTrophy;
            this.VIP = iClanMember.vip;
            this.avatar = iClanMember.avatar;
        }
        /// <summary>
        /// Maps CLAN_MEMBER through CLAN_LEADER to their labels; any other value, negatives
        /// included, returns the same label as CLAN_MEMBER.
        /// </summary>
        public static string GetNamePosition(int position)
        {
            if (position == 0)
            {
                return "Thành viên";
            }
            else if (position == 1)
            {
                return "Kỳ cựu";
            }
            else if (position == 2)
            {
                return "Phó bang";
            }
            else if (position == 3)
            {
                return "Bang chủ";
            }
            else
            {
                return "Thành viên";
            }
        }
}
