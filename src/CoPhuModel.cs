/*
 * Turns a PbAmulet into a CoPhuModel. When isMe, it reuses the user's stored instance; otherwise
 * it falls back to a copy of the database entry. The result is then filled from the message.
 */
using System.Collections.Generic;
using melrano;


public class CoPhuModel : Creator
{
	public int idHero;
	public List<int> point;
	public int level;
	
	public List<int> point_type = new List<int>();
	
	public CoPhuModel ()
	{
	}
	public static CoPhuModel parse (PbAmulet pb, bool isMe)
	{
		CoPhuModel model = isMe ? UserModel.User.getCophu (pb.id) : new CoPhuModel ();
		
		if (model.resKey <= 0) {
			model = GGDataBase.DB.getCophu (pb.amuletId).ShallowCopy ();
		}
		model.needUpdate = false;
		model.fillData (pb.id, pb.heroId, pb.level, pb.point);
		return model;
	}
	
	public void fillData (int id, int idHero, int level, List<int> point)
	{
		this.id = id;
		this.idHero = idHero;
		this.level = level;
		this.setPoint (point);
	}
	public void setPoint (List<int> point)
	{
		// A new list keeps this model from sharing its points with the caller, or with a clone
		// made by ShallowCopy.
		this.point = new List<int> ();
		this.point.AddRange (point);
	}
	
	public CoPhuModel ShallowCopy ()
	{
		return (CoPhuModel)this.MemberwiseClone ();
	}
}
