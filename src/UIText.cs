using System.Text.RegularExpressions;

/// <summary>
/// Rich-text helpers for UI labels.
/// </summary>
public class UIText
{
    /// <summary>
    /// Wraps text in a color tag; color is a name ("red") or a hex value ("#ffff00").
    /// </summary>
    public static string StringColor(string text, string color)
    {
        return "<color=" + color + ">" + text + "</color>";
    }

    /// <summary>
    /// Removes every tag, so what a player types cannot carry rich-text markup.
    /// </summary>
    public static string StripHTMLTags(string text)
    {
        return Regex.Replace(text, "<.*?>", string.Empty);
    }
}
