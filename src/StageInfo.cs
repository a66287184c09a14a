/// <summary>
/// One stage of the tower climb list: its number, its picture and whether it is open.
/// </summary>
public class StageInfo
{
    public int mStageIndex;
    public string mSpritePath;
    public bool mUnlocked;
}
