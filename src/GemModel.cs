/*
 * Parses a PbGem like the other Creator models and adds point formulas scaled by level, plus a
 * rate that depends on two levels.
 */
using melrano;
using System;

public class GemModel : Creator
{
	public int idHero;
    public int point;
    public int point_type;
    public int level = 1;
    public int numbSoul;
	
	public GemModel ()
	{
	}
	
	public static GemModel parse(PbGem pb,bool isMe)
	{
		GemModel model = isMe?UserModel.User.getGem(pb.id):new GemModel();
		
		if(model.resKey <= 0)
		{
			model = GGDataBase.DB.getGem(pb.gemId).ShallowCopy();
		}
		model.needUpdate = false;
		
		model.id = pb.id;
		model.idHero = pb.heroId;
		model.level = pb.level;
				
		return model;
	}
	public GemModel ShallowCopy()
	{
		return (GemModel)base.MemberwiseClone();
	}
    public int getCurrentPoint()
    {
        // Linear in level: point 50 at level 3 gives 150, and getNextPoint gives 200.
        return this.point * this.level;
    }
    public int getNextPoint()
    {
        return this.point * (this.level + 1);
    }
    public double getPercent(int upgradeLevel)
    {
        return GemModel.getPercent(upgradeLevel, this.level);
    }

    public static double getPercent(int upgradeLevel, int gemLevel)
    {
        double rateConverstion = 33.34000015258789;
        // The rate doubles per level of gap. Gem level 3 against upgrade 1 gives about 33.34 × 4,
        // the reverse gives 33.34 / 4, and equal levels give the rate itself.
        double exp = Math.Pow(2, (double)Math.Abs(gemLevel - upgradeLevel));

        if (gemLevel > upgradeLevel)
        {
            return rateConverstion * exp;
        }
        return rateConverstion / exp;
    }
}
