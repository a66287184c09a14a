/*
 * Holds a wait flag, a time string and an item list.
 */
using melrano;

public class MiniThuongNhan : MiniGame
{

	public bool isWait;

	public string time;

	public ListCommonVector listItem;
    public MiniThuongNhan()
    {
    }
}
