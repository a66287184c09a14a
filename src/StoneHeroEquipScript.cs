/*
 * Shows one gem slot of a hero as locked, empty with a plus, or holding a stone, and routes clicks
 * by what is visible. The owner sets the write-only properties and callbacks, then calls fillData,
 * showLock or checkShowAdd to choose the look.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoneHeroEquipScript : MonoBehaviour {

	private OnPublicDataCallback onGemClickCB;
	private OnPublicDataCallback onAddClickCB;

	[SerializeField] private Image m_ImgStone;
	[SerializeField] private Text m_TxtLvl;
	[SerializeField] private GameObject m_GoLock;
	[SerializeField] private GameObject m_GoPlus;
	[SerializeField] private Image m_Img_Border;

	private int id { get; set;}

	public bool isMe
	{
		private  get;
		set;
	}

	public int levelUnlock
	{
		private  get;
		set;
	}

	public int creatorType
	{
		private  get;
		set;
	}

	public int slotIndex {
		private get;
		set;
	}

	/// <summary>
	/// For another player's slot, a visible stone image opens item info. For the owner's slot, the
	/// image calls the gem callback with id, creatorType and slotIndex; then a lock shows a toast
	/// with levelUnlock, and a visible plus calls the add callback. A status 1 slot shows both the
	/// image and the plus, so one click fires both callbacks.
	/// </summary>
	public void onClick ()
	{
		if( m_ImgStone.gameObject.activeSelf )
		{
			if ( isMe == false )
			{
                PopupItemInfor.showYourSelf(creatorType, id);
			}
			else
			{
				if( onGemClickCB != null )
				{
					onGemClickCB(new int[]{id, creatorType, slotIndex});
				}
			}
		}
		
		if( isMe == false )
		{
			return;
		}
		
		if( m_GoLock.activeSelf == true )
		{
            Toast.show("Bạn phải đạt cấp " + levelUnlock, 1.5f);
		}
		else
		{
			if( m_GoPlus.activeSelf == true  )
			{
				if( onAddClickCB != null )
				{
					onAddClickCB(new int[]{creatorType, slotIndex} );
				}
			}
		}
	}

	private void hideAll ()
	{
		Util.hideGo(m_GoLock);
		Util.hideGo(m_GoPlus);
		Util.hideGo(m_ImgStone.gameObject);
	}

	public void showLock ()
	{
		hideAll();
		Util.showGo(m_GoLock);
	}

	/// <summary>
	/// Below levelUnlock the current look is left unchanged.
	/// </summary>
	public void checkShowAdd ( int level )
	{
		if( level >= levelUnlock)
		{
			hideAll();
			Util.showGo(m_GoPlus);
		}
	}

	public void showAdd ()
	{
		Util.showGo(m_GoPlus);
	}

	public void onAddClickCallback (OnPublicDataCallback func)
	{
		onAddClickCB = func;
	}

	public void onGemClickCallback (OnPublicDataCallback func)
	{
		onGemClickCB = func;
	}

	public void fillData(int id, int imageStone, int level, int statusStone ){
		this.id = id;
		hideAll();		
		Util.showGo(m_ImgStone.gameObject);
		// Status 0 and 1 draw the level's placeholder stone with border 0, and 1 also adds the
		// plus. Status 2 draws the real stone with border 2. Any other value keeps the previous
		// sprites.
		if(statusStone==0){ // no stone
			m_ImgStone.sprite = Util.getSpriteStoneHV(level, 0);
			m_Img_Border.sprite = Util.getHeroBorder(0);
		} else if(statusStone==1){ // soul stone
			m_ImgStone.sprite = Util.getSpriteStoneHV(level, 0);
			m_Img_Border.sprite = Util.getHeroBorder(0);
			Util.showGo(m_GoPlus);
		} else if(statusStone==2){ // real stone
			m_ImgStone.sprite = Util.getSpriteStone(imageStone, level);
			m_Img_Border.sprite = Util.getHeroBorder(2);
			Util.hideGo(m_GoPlus);
		}
		m_TxtLvl.text = level + string.Empty;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
