/*
 * Popup that copies the title and content strings set by its creator into its two labels in Start,
 * and destroys its own object when closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupHelpUpgrade : MonoBehaviour
{
    [SerializeField] private Text Title;
    [SerializeField] private Text TxtContent;

    public string title, content;

	void Start ()
    {
        Title.text = title;
        TxtContent.text = content;
    }

	// Update is called once per frame
	void Update ()
    {
	}
    public void btnClose()
    {
        Destroy(this.gameObject);
    }
}
