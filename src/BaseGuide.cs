/*
 * Places a copy of a UI element over the original's screen position and spawns an arrow guide next
 * to it. placeUIClone must run first, because placeUIArrow reads the clone's anchored position,
 * size and pivot to compute its bounds. placeUIArrow then picks the side with the most room, or
 * the caller's priority, and tells a new ArrowGuide instance which arrow to show. GameSelectGuide
 * builds on these helpers to clone buttons and forward their clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class BaseGuide : MonoBehaviour
{
    public const string TOP = "top";
    public const string BOTTOM = "bottom";
    public const string RIGHT = "right";
    public const string LEFT = "left";

    /// <summary>
    /// With both anchors at zero, anchoredPosition is measured from the parent's bottom-left
    /// corner, which the bounds maths below relies on.
    /// </summary>
    public void normalizeUIAnchor(RectTransform rectTrans)
    {
        rectTrans.anchorMin = Vector2.zero;
        rectTrans.anchorMax = Vector2.zero;
    }

    public void placeUIClone(RectTransform clone, Vector3 worldPoint)
    {
        normalizeUIAnchor(clone);
        // Only the first element of the returned pair is used, as the clone's anchored position.
        Vector2[] adjust = UIAdjust.PixelAdjustPoint(clone.anchorMin, clone.anchorMax, worldPoint, GetComponentInParent<Canvas>());
        clone.anchoredPosition = adjust[0];
    }

    public delegate void CloneListener(object data);

    public void placeUIArrow(Transform parent, RectTransform clone, Vector2 padding, string priority = "")
    {
        // Bounds include the pivot offset plus padding. Example: x 100, width 80, pivot 0.5,
        // padding 10 gives maxX 150 and minX 50.
        float maxX = clone.anchoredPosition.x + (clone.rect.width * (1f - clone.pivot.x)) + padding.x;
        float minX = clone.anchoredPosition.x - (clone.rect.width * (clone.pivot.x)) - padding.x;
        float maxY = clone.anchoredPosition.y + (clone.rect.height * (1f - clone.pivot.y)) + padding.y;
        float minY = clone.anchoredPosition.y - (clone.rect.height * (clone.pivot.y)) - padding.y;

        float cX = minX + ((maxX - minX) * .5f);
        float cY = minY + ((maxY - minY) * .5f);

        string dir = TOP;
        if (string.IsNullOrEmpty(priority))
        {
            RectTransform rootRect = GetComponentInParent<Canvas>().GetComponent<RectTransform>();
            // Free room past each edge after reserving ArrowGuide.size. With a 1000-wide canvas
            // and maxX 150, backRight is 1000 - 190 = 810.
            float backRight = (rootRect.rect.width) - (maxX + ArrowGuide.size.x);
            float backLeft = minX - ArrowGuide.size.x;
            float backTop = (rootRect.rect.height) - (maxY + ArrowGuide.size.y);
            float backBottom = minY - ArrowGuide.size.y;

            // These checks run in sequence, so a later match overrides an earlier one: TOP beats
            // BOTTOM, BOTTOM beats LEFT, and LEFT beats RIGHT. In the example, 810 > 700 selects
            // RIGHT unless a vertical side also has over 70% room. If no side does, dir stays TOP.
            if (backRight > .7f * rootRect.rect.width)
            {
                dir = RIGHT;
            }
            if (backLeft > .7f * rootRect.rect.width)
            {
                dir = LEFT;
            }
            if (backBottom > .7f * rootRect.rect.height)
            {
                dir = BOTTOM;
            }
            if (backTop > .7f * rootRect.rect.height)
            {
                dir = TOP;
            }
        }else{
            // The priority is used as given; it must equal one of the four constants, otherwise
            // parentBg stays empty and setArrow activates nothing.
            dir=priority;
        }

        string parentBg = string.Empty;
        Vector2 anchor = clone.anchoredPosition;
        // The arrow shown is the one pointing back at the clone: an arrow placed on the right
        // points left, and one placed below points up.
        if (dir.Equals(RIGHT))
        {
            parentBg = LEFT;
            anchor = new Vector2(maxX, cY);
        }
        else if (dir.Equals(LEFT))
        {
            parentBg = RIGHT;
            anchor = new Vector2(minX, cY);
        }
        else if (dir.Equals(BOTTOM))
        {
            parentBg = ArrowGuide.dirUp;
            anchor = new Vector2(cX, minY);
        }
        else if (dir.Equals(TOP))
        {
            parentBg = ArrowGuide.dirDown;
            anchor = new Vector2(cX, maxY);
        }



        Transform transform = null;
        if (transform == null)
        {
            // A fresh ArrowGuide prefab is instantiated under the given parent on each call, and
            // zeroing its offsets makes its edges match its anchors.
            transform = (Instantiate(Util.createPrefab("Prefabs/Guide/ArrowGuide"), parent) as GameObject).transform;
            Util.ResetPopupTrans = transform;
            transform.GetComponent<RectTransform>().offsetMin = Vector2.zero;
            transform.GetComponent<RectTransform>().offsetMax = Vector2.zero;

        }
        // parentBg holds the matching ArrowGuide direction string. LEFT and RIGHT work because
        // they share their text with ArrowGuide.dirLeft and dirRight.
        transform.GetComponent<ArrowGuide>().setArrow(parentBg, anchor);
    }
    void Start()
    {

    }

    void Update()
    {

    }
}
