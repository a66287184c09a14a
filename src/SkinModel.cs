/*
 * Skin data whose ShallowCopy, a MemberwiseClone, is what parseListReward copies before setting
 * number.
 */
using melrano;

public class SkinModel : Creator {

    public int id;
    public int resKey;
    public string name;
    public int idHero;
    public string desc;
    public long expired;
    public int number;
    public int indexUsed = 0;
    
	public SkinModel () {


    }
    public SkinModel ShallowCopy()
    {
        return (SkinModel)this.MemberwiseClone();
    }

}
