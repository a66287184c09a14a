using System;
using System.Text;

/// <summary>
/// Time helpers: whole seconds passed since a DateTime tick count, and a countdown as text.
/// </summary>
public class Timer
{
    /// <summary>
    /// Whole seconds from ticks (DateTime.Now.Ticks taken earlier) until now.
    /// </summary>
    public static long calculatingTimePass(long ticks)
    {
        return (DateTime.Now.Ticks - ticks) / TimeSpan.TicksPerSecond;
    }

    /// <summary>
    /// Shows seconds in the parts the format names, "hh/mm/ss", "mm/ss" or "dd/hh"; the first
    /// part holds the whole amount (90 minutes in "mm/ss" is 90:00). label1..label3 follow the
    /// first, second and third part; when all are empty the parts are joined with ":".
    /// Negative seconds show as zero.
    /// </summary>
    public static string calculatingTimeDisplay(long seconds, string format, string label1 = "", string label2 = "", string label3 = "")
    {
        if (seconds < 0)
        {
            seconds = 0;
        }
        string[] parts = format.Split('/');
        string[] labels = new string[] { label1, label2, label3 };
        bool noLabel = string.IsNullOrEmpty(label1) && string.IsNullOrEmpty(label2) && string.IsNullOrEmpty(label3);
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < parts.Length; i++)
        {
            long value = seconds / unitSeconds(parts[i]);
            if (i > 0)
            {
                value = value % (unitSeconds(parts[i - 1]) / unitSeconds(parts[i]));
            }
            if (noLabel && i > 0)
            {
                sb.Append(":");
            }
            sb.Append(value.ToString("00"));
            if (i < labels.Length && labels[i] != null)
            {
                sb.Append(labels[i]);
            }
        }
        return sb.ToString();
    }

    private static long unitSeconds(string part)
    {
        switch (part)
        {
            case "dd":
                return 86400;
            case "hh":
                return 3600;
            case "mm":
                return 60;
            default:
                return 1;
        }
    }
}
