/*
 * Item cell with a count label: setIdItem stores the id in idItem and the inherited data field,
 * and the fill methods write the label in different ways.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemUIScript : BaseItemUI {

	public int idItem{ get; private set;}
	
    [SerializeField]
    private Text m_TxtNum;
	
	public void setIdItem(int idItem) {
		this.idItem = idItem;
        data = idItem;
	}

    /// <summary>
    /// Also shows the label if hidden; a negative count, the default, clears the text.
    /// </summary>
    public void fillTextNum(long num = -1)
    {
        if (!m_TxtNum.gameObject.activeSelf)
        {
            Util.showGo(m_TxtNum.gameObject);
        }
        if (num < 0)
        {
            m_TxtNum.text = string.Empty;
        } 
        else
        {
            m_TxtNum.text = "" + num;
        }
    }

    public void fillTextNumManh(long num)
    {
        m_TxtNum.text = "" + num;
    }

    public void fillTextString(string txtnumber)
    {
        m_TxtNum.text = txtnumber;
    }

    public void setTextColor(string color)
    {
        // Wraps the current text, so call it after filling the label.
        m_TxtNum.text = UIText.StringColor(m_TxtNum.text, color);
    }

	public void setLayoutElement(float preferredWidth, float preferredHeight) {
		LayoutElement layout = base.gameObject.GetComponent<LayoutElement>();
		layout.preferredWidth = preferredWidth;
		layout.preferredHeight = preferredHeight;
	}

}
