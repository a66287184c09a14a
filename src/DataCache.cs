/*
 * Holds cached bytes with their timestamp; expired once time passed since lastTime exceeds
 * expTime.
 */
using UnityEngine;

public class DataCache
{
    public long lastTime;
    public byte[] data;
    public int expTime = 60;

    public virtual bool expiredTimeCache()
    {
        if (Timer.calculatingTimePass(lastTime) > expTime)
        {
            return true;
        }
        return false;
    }
}
