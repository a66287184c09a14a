/*
 * Parses a PbKungfu the same way GemModel parses gems: id, hero and level come from the message,
 * and the rest from the stored or database copy.
 */
using melrano;

public class KungFuModel : Creator
{
	public int idHero;
	public float point;
	public int point_type;
    public float rate;
    public int type;
    public int level = 1;
    public int numberSoul;
    public int numberSoulRequired;
    public KungFuModel() { }
	public static KungFuModel parse(PbKungfu pb, bool isMe)
	{
		KungFuModel model = isMe?UserModel.User.getKungFu(pb.id) : new KungFuModel();
		if(model.resKey <= 0)
		{
			model = GGDataBase.DB.getKungFu(pb.kungfuId).ShallowCopy();
		}
		model.needUpdate = false;
		model.id = pb.id;
		model.idHero = pb.heroId;
		model.level = pb.level;

        return model;
	}

    public float getCurrentPoint()
    {
        // Linear growth: point 10, rate 2 and level 4 give 10 + 2 × 3 = 16.
        return this.point + (this.rate * (this.level - 1));
    }

	public KungFuModel ShallowCopy()
	{
		return (KungFuModel)base.MemberwiseClone();
	}
}
