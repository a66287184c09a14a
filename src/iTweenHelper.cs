using UnityEngine;

/// <summary>
/// Shortcut for the iTween moves the UI uses.
/// </summary>
public static class iTweenHelper
{
    /// <summary>
    /// Moves go to a local position over time seconds with the given ease.
    /// </summary>
    public static void MoveGameObject(GameObject go, Vector3 position, float time, iTween.EaseType easeType)
    {
        iTween.MoveTo(go, iTween.Hash("position", position, "time", time, "easetype", easeType, "islocal", true));
    }
}
