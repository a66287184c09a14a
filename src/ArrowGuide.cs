/*
 * Holds four direction arrows and a help tip panel for a guide overlay. setArrow turns on the
 * arrow named by a direction string, checkDirOnline reports whether that arrow is currently
 * active, and showHelp shows the tip text at a given anchored position. The four direction
 * constants are the only strings either method recognises.
 */
using UnityEngine;
using UnityEngine.UI;
public class ArrowGuide : MonoBehaviour
{
    /// <summary>
    /// Reserved arrow footprint in canvas units; BaseGuide adds it to a clone's bounds when
    /// measuring free space on each side.
    /// </summary>
    public static readonly Vector2 size = new Vector2(40, 36);
    public const string dirDown = "down";
    public const string dirLeft = "left";
    public const string dirRight = "right";
    public const string dirUp = "up";


    [SerializeField]
    private RectTransform arrowDown;
    [SerializeField]
    private RectTransform arrowLeft;
    [SerializeField]
    private RectTransform arrowRight;
    [SerializeField]
    private RectTransform arrowUp;
    public RectTransform help;
    public Text tip;

    /// <summary>
    /// Only activates; nothing here deactivates the other arrows, so repeated calls with different
    /// directions leave several arrows shown. An unknown string changes nothing.
    /// </summary>
    public void setArrow(string dir, Vector2 anchorPosition)
    {
        if (dir.Equals(dirDown))
        {
            arrowDown.gameObject.SetActive(true);
        }
        else if (dir.Equals(dirLeft))
        {
            arrowLeft.gameObject.SetActive(true);
        }
        else if (dir.Equals(dirRight))
        {
            arrowRight.gameObject.SetActive(true);
        }
        else if (dir.Equals(dirUp))
        {
            arrowUp.gameObject.SetActive(true);
        }
    }
    public void  showHelp(Vector2 pos,string text)
    {
        help.gameObject.SetActive(true);
        // Prefixing the empty string makes a null text display as blank.
        tip.text = string .Empty + text;
		this.help.anchoredPosition = pos;
    }
    public bool checkDirOnline(string dir)
    {
        if (dir.Equals(dirDown))
        {
            return this.arrowDown.gameObject.activeSelf;
        }
        else if (dir.Equals(dirLeft))
        {
            return this.arrowLeft.gameObject.activeSelf;
        }
        else if (dir.Equals(dirRight))
        {
            return this.arrowRight.gameObject.activeSelf;
        }
        else if (dir.Equals(dirUp))
        {
            return this.arrowUp.gameObject.activeSelf;
        }
            // An unrecognised direction reports false.
            return false;
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
