using UnityEngine;

/// <summary>
/// Places UI elements over points of the screen.
/// </summary>
public static class UIAdjust
{
    /// <summary>
    /// The anchored position (first entry) that puts an element with the given anchors, under a
    /// parent covering the canvas, on worldPoint.
    /// </summary>
    public static Vector2[] PixelAdjustPoint(Vector2 anchorMin, Vector2 anchorMax, Vector3 worldPoint, Canvas canvas)
    {
        RectTransform canvasRect = canvas.GetComponent<RectTransform>();
        Vector3 local = canvasRect.InverseTransformPoint(worldPoint);
        Rect rect = canvasRect.rect;
        Vector2 anchor = (anchorMin + anchorMax) * 0.5f;
        Vector2 anchorPoint = new Vector2(rect.x + rect.width * anchor.x, rect.y + rect.height * anchor.y);
        return new Vector2[] { new Vector2(local.x, local.y) - anchorPoint };
    }
}
