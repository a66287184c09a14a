/*
 * Holds an item's id, type, image id and count, plus two type codes.
 */
using UnityEngine;

public class ItemResultModel 
{
	public long id;
	public long type;
	public long imgId;
	public long count;

	
	public static int TRANG_BI = 1;
	public static int TIEU_THU = 2;
}
