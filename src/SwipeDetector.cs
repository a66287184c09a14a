using UnityEngine;

/// <summary>
/// Turns a sideways swipe into a move to the next or previous tab of the scene. The scene gives the
/// tab count (maxTab) and current tab (idTab), reads idTab back each frame, and clears checkNext
/// when it refuses the tab (locked), which sends idTab back to the tab before the swipe. Swipes
/// count only while isCheckPopup is set (no popup open).
/// </summary>
public class SwipeDetector : MonoBehaviour
{
    public static int idTab;
    public static int maxTab;
    public static bool checkNext = true;
    public static bool isCheckPopup;

    private static int lastTab;

    /// <summary>
    /// The shortest sideways move, in pixels, that counts as a swipe.
    /// </summary>
    public float minSwipeDistance = 100f;

    private bool isPressed;
    private Vector3 startPosition;

    void Update()
    {
        if (!checkNext)
        {
            idTab = lastTab;
            checkNext = true;
        }
        bool pressed = Input.GetMouseButton(0);
        if (pressed && !isPressed)
        {
            startPosition = Input.mousePosition;
        }
        else if (!pressed && isPressed && isCheckPopup)
        {
            float dx = Input.mousePosition.x - startPosition.x;
            int next = dx < 0 ? idTab + 1 : idTab - 1;
            if (Mathf.Abs(dx) >= minSwipeDistance && next >= 0 && next < maxTab)
            {
                lastTab = idTab;
                idTab = next;
            }
        }
        isPressed = pressed;
    }
}
