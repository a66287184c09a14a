/// <summary>
/// One server push waiting in NetController's queue until Update applies it.
/// </summary>
public class PackageData
{
    public int eventId;
    public byte[] data;

    public PackageData(int eventId, byte[] data)
    {
        this.eventId = eventId;
        this.data = data;
    }
}
