/*
 * Stores ranking lists keyed by rank type. The list for a type is created on its first add, and
 * reads return copies.
 */
using System.Collections.Generic;

public class RankModel
{

	public const int RANK_CUP = 0;

	public const int RANK_LEVEL = 1;

	public const int RANK_GOLD = 2;

	public const int RANK_SILVER = 3;

	public const int RANK_COMMON = 10;

	private Dictionary<int, List<ListTopPlayerModel>> listRank = new Dictionary<int, List<ListTopPlayerModel>>();

	/// <summary>
	/// Makes the list for a new typeRank on its first add. Duplicates are kept, in insertion order.
	/// </summary>
	public void AddRankItem(int typeRank, ListTopPlayerModel item)
	{
		if (!this.listRank.ContainsKey(typeRank))
		{
			this.listRank.Add(typeRank, new List<ListTopPlayerModel>());
		}
		this.listRank[typeRank].Add(item);
	}

	/// <summary>
	/// Returns a new list holding the same items, so changing it leaves the stored list alone; an
	/// unknown type gives an empty list.
	/// </summary>
	public List<ListTopPlayerModel> getListPoolRank(int typeRank)
	{
		List<ListTopPlayerModel> list = new List<ListTopPlayerModel>();
		if (this.listRank.ContainsKey(typeRank))
		{
			for (int i = 0; i < this.listRank[typeRank].Count; i++)
			{
				list.Add(this.listRank[typeRank][i]);
			}
		}
		return list;
	}

	/// <summary>
	/// An unknown type counts as 0.
	/// </summary>
	public int CountListRank(int typeRank)
	{
		if (!this.listRank.ContainsKey(typeRank))
		{
			return 0;
		}
		return this.listRank[typeRank].Count;
	}

	/// <summary>
	/// Empties the stored list but keeps its key, so CountListRank then returns 0 and later adds
	/// reuse the list.
	/// </summary>
	public void RefreshListTop(int typeRank)
	{
		if (!this.listRank.ContainsKey(typeRank))
		{
			return;
		}
		this.listRank[typeRank].Clear();
	}
}
