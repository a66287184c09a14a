/// <summary>
/// Callback that hands one value back to its caller (the clicked item, the chosen id, the data a
/// popup was opened with).
/// </summary>
public delegate void OnPublicDataCallback(object data);
