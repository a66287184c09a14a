/*
 * Holds one event's data for the event screens: its id, image, type, progress, reward status, a
 * cached time, and lists of reward tiers, top players and top clans. The nested info and reward
 * types both extend MEventModel, so each also carries every outer field.
 */
using System.Collections.Generic;

public class MEventModel
{
	/// <summary>
	/// Counts as expired only when the time passed since timeCache.TimeNow is strictly greater than
	/// timeCache.Time; being exactly equal still counts as fresh.
	/// </summary>
	public bool expiredTimeCache()
	{
		return Timer.calculatingTimePass(this.timeCache.TimeNow) > this.timeCache.Time;
	}

	public const int STT_NO_REVEIVE = 0;

	public const int STT_CAN_RECEIVE = 1;

	public const int STT_RECEIVED = 2;

	public const int TYPE_TICH_LUY = 1;

	public const int TYPE_DOI_THUONG = 2;

	public const int TYPE_XEP_HANG_CA_NHAN = 3;

	public const int TYPE_XEP_HANG_CLAN = 4;

	public const long TIME_DELAY = 60L;

	// Names the event screens read for the same status and typeEvent values.
	public const int STATUS_NON_DONE = STT_NO_REVEIVE, STATUS_COMPLETED = STT_CAN_RECEIVE, STATUS_DONE = STT_RECEIVED;
	public const int TYPE_EVENT_1 = TYPE_TICH_LUY, TYPE_EVENT_2 = TYPE_DOI_THUONG, TYPE_EVENT_3 = TYPE_XEP_HANG_CA_NHAN, TYPE_EVENT_4 = TYPE_XEP_HANG_CLAN;

	public int eventId;

	public int imgId;

	public int typeEvent;

	public long currValue;

	public int status;

	public TimeStruct timeCache;

	public bool isFocus;

	public bool hasNotify;

	public MEventModel.MEventInfo eventInfo;

	public List<MEventModel.MEventReward> lstEventReward;

	public List<TopPlayerModel> lstEventTopUser;

	public List<ClanModel> lstEventTopClan;

	public class MEventInfo : MEventModel
	{


		public string name;

		public string title;

		public string desc;

		public string time;

		public int current_value;

		public int idItemTitle;

		/// <summary>
		/// Hides the inherited MEventModel.typeEvent, so setting one leaves the other unchanged.
		/// </summary>
		public int typeEvent;
	}

	public class MEventReward : MEventModel
	{


		/// <summary>
		/// These status and typeEvent fields hide the inherited ones of the same names.
		/// </summary>
		public int status;

		public int typeEvent;

		public string titleRequire;

		public List<RewardModel> lstReward;
	}
}
