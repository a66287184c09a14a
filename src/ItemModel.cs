/*
 * Describes an equipment item and builds it from a PbItem. parse reuses the user's stored item or
 * a database copy, sets owner, level and spec data, and recomputes point from level growth. It
 * then looks up the upgrade silver and rebuilds the identify slots. IdentityInfo holds one
 * identify slot and can generate a random one.
 */
using System;
using System.Collections.Generic;
using melrano;
using UnityEngine;

public class ItemModel : Creator
{
    public const int ATTACK = 0;
    public const int DEF = 1;

    public const int HP = 2;
    public const int BAOKICH = 3;
    public const int PHONGBAO = 4;
    public const int CHINHXAC = 5;
    public const int NETRANH = 6;

    public const int NO = 7;


    public const int VU_KHI = 1;
    public const int TRANG_PHUC = 2;
    public const int TRANG_SUC = 3;
    public const int GEM = 4;
    public const int KUNGFU = 5;
    public const int COPHU = 6;

    public float point;

    /// <summary>
    /// pointType indexes pb.specPoint in parse and is passed to the silver upgrade lookup.
    /// </summary>
    public int pointType = 1;

    public int idHero;
    public int level = 1;
    public int quality = 1;
	public int classType = 1;
    /// <summary>
    /// Point gained per level above 1; after updatePoint runs, point includes ratePoint × (level −
    /// 1) exactly once.
    /// </summary>
    public float ratePoint;
    public int silver;
    public long silverSell;
    public int specLevel;
    public float specPoint;

    public TimeStruct timeExp;
    public long timeTotal;
    public int soulTotal;

    public int effectActive;

    public int typeActive;
    public int numberTypeActive;

    public bool isSell;

    public List<IdentityInfo> mLstIdentityInfo = new List<IdentityInfo>();

	public ItemModel ()
	{
        this.creatorType = Creator.ITEM;
	}
	
	public static ItemModel parse(PbItem pb,bool isMe = true)
	{
		ItemModel model = isMe? UserModel.User.getItem(pb.id) : new ItemModel();
		if(model.resKey <= 0)
		{
			model = GGDataBase.DB.getItem(pb.itemId).ShallowCopy();
		}
		model.needUpdate = false;
		model.timeExp = pb.expTime;
		model.idHero = pb.heroId;
        model.id = pb.id;
        model.specLevel = pb.specLevel;
        // The list needs more than pointType entries: with pointType 1 it must hold at least two
        // values. Otherwise specPoint keeps its previous value.
        if (pb.specPoint.Count > model.pointType)
        {
            model.specPoint = pb.specPoint[model.pointType];
        }
        
        // Points are recomputed only when the level changed, or always for other players. The
        // growth of the old level is removed first so it is not counted twice, since updatePoint
        // adds to the current point.
        if (model.level != pb.level || !isMe)
        {
            // For example, point 120 at level 3 with ratePoint 10: subtracting 20 restores the
            // base 100, and level 5 then gives 100 + 40 = 140.
            model.point -= model.ratePoint * (model.level - 1);
            model.level = pb.level;
            model.updatePoint();
        }
        // silver is recomputed on every parse from pointType, quality and level.
        model.updateSilver();

        // A reused item still carries its old slots, hence the clear; ShallowCopy already gives
        // copies an empty list of their own.
        model.mLstIdentityInfo.Clear();
        List<PbIdentifySlot> lstIdentityInfo = pb.identify;
        for (int i = 0; i < lstIdentityInfo.Count; ++i)
        {
            PbIdentifySlot pbIdentifySlot = lstIdentityInfo[i];
            IdentityInfo identityInfo = new IdentityInfo(pbIdentifySlot.id, pbIdentifySlot.level, pbIdentifySlot.point, pbIdentifySlot.count, pbIdentifySlot.desc);
            model.mLstIdentityInfo.Add(identityInfo);
        }

        return model;
	}
	
	public ItemModel ShallowCopy()
	{
		ItemModel item = (ItemModel) base.MemberwiseClone();
        // A fresh list keeps a copy's identify slots from being added to the source object's list.
        item.mLstIdentityInfo = new List<IdentityInfo>();
        return item;
    }

    public void updatePoint()
    {
        // Each call adds ratePoint × (level − 1) again, for example 10 × 2 = 20 at level 3, so it
        // is not idempotent.
        point = point + ratePoint * (level-1);
    }

    public void updateSilver()
    {
        silver = GGDataBase.getInstanse().getSilverUpgradeItem(pointType, quality, level);
    }
}

public class IdentityInfo
{
    public const int IDENTIFY_PHA_GIAP = 1;
    public const int IDENTIFY_SAT_THUONG_CHUAN = 2;
    public const int IDENTIFY_MIEN_CHONG = 3;
    public const int IDENTIFY_TAN_CONG = 4;
    public const int IDENTIFY_PHONG_THU = 5;
    public const int IDENTIFY_MAU = 6;
    public const int IDENTIFY_BAO_KICH = 7;
    public const int IDENTIFY_PHONG_BAO = 8;
    public const int IDENTIFY_CHINH_XAC = 9;
    public const int IDENTIFY_NE_TRANH = 10;

    /// <summary>
    /// One Random is shared by every call; System.Random instances are not thread-safe.
    /// </summary>
    static System.Random random = new System.Random();

    public int mIdentityType;
    public int mLevel = 1;
    public int mPoint;
    public int mNumScrollResetRequired;
    public string mDesc = string.Empty;

    public IdentityInfo(int identifyType, int level, int point, int numScrollResetRequired, string desc)
    {
        mIdentityType = identifyType;
        mLevel = level;
        mPoint = point;
        mNumScrollResetRequired = numScrollResetRequired;
        mDesc = desc;
    }

    public static IdentityInfo GenRandom()
    {
        // random.Next excludes its upper bound, so types come out 1 to 9, levels 1 to 4 and points
        // 100 to 199. The scroll count is always 1 and desc is empty.
        int type = GenRandomNumber(IdentityInfo.IDENTIFY_PHA_GIAP, IdentityInfo.IDENTIFY_NE_TRANH);
        int level = GenRandomNumber(1, 5);
        int point = GenRandomNumber(100, 200);
        string desc = string.Empty;
        IdentityInfo identityInfo = new IdentityInfo(type, level, point, 1, desc);
        return identityInfo;
    }

    public IdentityInfo ShallowCopy()
    {
        return (IdentityInfo)MemberwiseClone();
    }

    public void PrintInfo()
    {
        Debug.Log("---------- Iden type: " + mIdentityType + " - level: " + mLevel + " - point: " + mPoint);
    }

    static int GenRandomNumber(int from, int to)
    {
        int num = random.Next(from, to);
        return num;
    }
}
