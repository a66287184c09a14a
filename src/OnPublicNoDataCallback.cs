/// <summary>
/// Callback with no value (a popup closed, a wait timed out).
/// </summary>
public delegate void OnPublicNoDataCallback();
