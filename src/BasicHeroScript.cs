/*
 * A selectable hero button that shows an off or on sprite, takes its label from the hero database
 * by its serialized Id, and reports that Id to onClickCallback when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class BasicHeroScript : MonoBehaviour {
	[SerializeField]
	private Image m_ImgHero;

	[SerializeField]
	private Text m_TxtHero;

	[SerializeField]
	private Sprite[] m_SprHero;

	[SerializeField]
	private int Id;

	public OnPublicDataCallback onClickCallback;



	public void onClick(){
		if (onClickCallback != null)
		{
			onClickCallback(Id);
		}
	}
	public int ID{
		get{ return Id; }
	}
	/// <summary>
	/// Index 0 of m_SprHero is the unselected sprite and index 1 the selected one.
	/// </summary>
	public void turnOff(){
		m_ImgHero.sprite = m_SprHero[0];
	}
	public void turnOn(){
		m_ImgHero.sprite = m_SprHero[1];
	}
	public void fillName(){
		m_TxtHero.text = GGDataBase.getInstanse().getHero(Id).name;
	}
	void Start () {
	
	}
	
	void Update () {
	
	}
}
