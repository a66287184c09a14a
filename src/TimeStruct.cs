using System;

/// <summary>
/// A countdown from the server: Time is the seconds left and TimeNow the DateTime ticks at which
/// Time was true. Callers take Timer.calculatingTimePass(TimeNow) and subtract it, which moves
/// TimeNow on by the same span, so no time is counted twice.
/// </summary>
public struct TimeStruct
{
    public long Time;
    public long TimeNow;

    public static implicit operator TimeStruct(long time)
    {
        TimeStruct timeStruct = new TimeStruct();
        timeStruct.Time = time;
        timeStruct.TimeNow = DateTime.Now.Ticks;
        return timeStruct;
    }

    public static implicit operator long(TimeStruct timeStruct)
    {
        return timeStruct.Time;
    }

    public static TimeStruct operator -(TimeStruct timeStruct, long seconds)
    {
        TimeStruct result = new TimeStruct();
        result.Time = timeStruct.Time - seconds;
        result.TimeNow = timeStruct.TimeNow + seconds * TimeSpan.TicksPerSecond;
        return result;
    }
}
