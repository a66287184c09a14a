/*
 * Shows the horse of one hero: either full stats of the equipped horse, or a list of the user's
 * horses to pick from when none is equipped. fillData picks which panel to show and fills it from
 * UserModel. Equip and replace choices go through a confirm or list popup, then to onValueChangeCB
 * and a SetHorse4Hero request. ProcessKEvent applies server replies for feeding and star upgrades
 * to both the horse model and the hero's horse, then calls fillData again to redraw.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class HEHorseScript : GameStateListener {
	[SerializeField]
	private Text m_TxtName;
	[SerializeField]
	private Text m_TxtDesc;
	[SerializeField]
	private Text m_level;

	[SerializeField]
	private Text atk_txt;
	[SerializeField]
	private Text crit_txt;
	[SerializeField]
	private Text block_txt;
	[SerializeField]
	private Text flee_txt;
	[SerializeField]
	private Text accurate_txt;

	[SerializeField]
	private Image m_Horse_Card;

	[SerializeField]
	private Image m_Horse_Head;

	/// <summary>
	/// Shown in the tip text when the user owns no horses.
	/// </summary>
	private string tutorialText = "- Bạn chưa sở hữu ngựa.\n\n- Bạn có thể mua ngựa trong chợ -> cửa hàng ngân long lệnh.\n\n- Ngựa có thể triệu hồi bang hồn ngựa ở trong túi đồ.";

	[SerializeField] private Image iconHero;
	[SerializeField] private Image boderHero;

	[SerializeField] private Text txtDoben;
	[SerializeField] private Image m_ProgessDoben;

	[SerializeField] private GameObject defaultPanel;
	[SerializeField] private GameObject fullInfoPanel;


	[SerializeField] private GameObject tip;

	[SerializeField]
	private Text txtActionBtn;
	public VerticalPoolGroup listHorse;
	/// <summary>
	/// Set once the pool's cell setup is registered, so a second fillData with no horse does not
	/// register it again.
	/// </summary>
	private bool isInstancePool;

	/// <summary>
	/// Holds the UserModel horse matching the hero's equipped horse id, looked up again on each
	/// fillData with a horse; ProcessKEvent writes level, exp and star into it.
	/// </summary>
	private HorseModel m_horse = new HorseModel();
	HeroModel m_hero;
	
	
	/// <summary>
	/// Receives int[] { heroId, horseId, creatorType } whenever the user picks a horse here.
	/// </summary>
	private OnPublicDataCallback onValueChangeCB;

	public void onValueChangeCallback(OnPublicDataCallback func) {
		this.onValueChangeCB = func;
	}
	
	/// <summary>
	/// Fills the panel for the given hero and keeps it in m_hero, which the click handlers and
	/// ProcessKEvent use later.
	/// </summary>
	public void fillData(HeroModel hero)
	{
		m_hero = hero;
		if(m_hero.horse != null)
		{
			Util.showGo(fullInfoPanel);
			Util.hideGo(defaultPanel);
			
			m_horse = UserModel.getInstance().getHorse(m_hero.horse.id);
            
            m_Horse_Card.sprite = Util.getSpriteHorseCard(m_horse.resKey);


            // A horse with star 0 shows its bare name; at star 2 the name gets " +2" appended in
            // green.
            if (m_horse.star <= 0)
                m_TxtName.text = m_horse.name;
            else
                m_TxtName.text = m_horse.name + UIText.StringColor(" +" + (m_horse.star), "#60FF13");

            m_level.text = ("Cấp độ: " + m_horse.level);
                        
            // The skill text is a format string filled with the skill value for the current star,
            // so lstPointSkill needs an entry at index star.
            m_TxtDesc.text = string.Format(m_horse.skill_des,m_horse.lstPointSkill[m_horse.star]);

            FillNoiTai();
            // The action label depends on the level config: it is set to the first label when the
            // config has this level and the star differs from levelDotPha, otherwise to the
            // second. nuoiHorse reads this label back to choose a popup.
            if (GGDataBase.DB.horseConfig.ContainsKey(m_horse.level))
            {
                if (m_horse.star != GGDataBase.DB.horseConfig[m_horse.level].levelDotPha)
                {
                    txtActionBtn.text = "Đột Phá";
                }
                else
                {
                    txtActionBtn.text = "Thuần Hóa";
                }
            }
            else
            {
                txtActionBtn.text = "Thuần Hóa";
            }
		}
		else
		{
			Util.hideGo(fullInfoPanel);
			Util.showGo(defaultPanel);
			if (!this.isInstancePool)
			{
				// Each pooled cell gets a HorseModel and routes its click to EquipHorse.
				this.listHorse.howToUseCellData((obj, data) =>
				{
				    ItemHorseView viewCell = obj.GetComponent<ItemHorseView>();
				    viewCell.InitData((HorseModel)data);
				    viewCell.onClick = EquipHorse;
					
				});
				this.isInstancePool = true;
			}
			// With no horses owned the tip text is shown instead of the list.
			if (UserModel.getInstance().dataHorse.Count <= 0) {
			    Util.showGo(tip);
                tip.GetComponent<Text>().text = tutorialText;
			}
			else {
			    Util.hideGo(tip);
                listHorse.setAdapter(UserModel.getInstance().getListObjHorse(), true);   
            }
		}
	}

	/// <summary>
	/// Asks for confirmation, then reports the hero/horse pair to onValueChangeCB and sends the
	/// equip request to the server.
	/// </summary>
	void EquipHorse(System.Object data)
	{
		HorseModel modelHorse = (HorseModel)data;
        PopupConfirm.showYourSelf("Bạn muốn sử dụng " + modelHorse.name + " cho "+m_hero.name+"?", "Có", "Không", (obj)=>{
        	if(onValueChangeCB!=null)
			{
				onValueChangeCB.Invoke(new int[]{m_hero.id,modelHorse.id,modelHorse.creatorType});	
			}
            GGHttpRequest.Http.SetHorse4Hero(m_hero.id, modelHorse.id);

        });
		
        
	}


	/// <summary>
	/// Each stat is the per-level value times the horse level, so atk 12 at level 5 shows "60";
	/// adding string.Empty turns the number into text.
	/// </summary>
	void FillNoiTai()
	{
	    atk_txt.text = m_horse.atk * m_horse.level + string.Empty; 
	    crit_txt.text = m_horse.crit * m_horse.level + string.Empty; 
	    block_txt.text = m_horse.block * m_horse.level + string.Empty; 
	    flee_txt.text = m_horse.flee * m_horse.level + string.Empty;
	    accurate_txt.text = m_horse.accurate * m_horse.level + string.Empty;


    }

	string makeRichText(string input, bool makeGreen)
	{
		if (makeGreen)
		{
			return "<color=\"green\">" + input + "</color>";
		}
		else
		{
			return input;
		}
	}


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Creates the star-upgrade popup under the popup canvas.
	/// </summary>
	public void thuanhoaHorse()
	{
		GameObject popup = Util.createPrefabWithParent("Prefabs/PanelHorse/PopupDotphaHorse", Util.CanvasPopupPanel);
		PopupDotphaHorse com = popup.GetComponent<PopupDotphaHorse>();
		
	}

	/// <summary>
	/// Picks the popup by comparing the button label with the string fillData sets for that case,
	/// so both places must use the same text.
	/// </summary>
	public void nuoiHorse()
	{
		if(txtActionBtn.text.Equals("Thuần Hóa"))
		{
			
			PopupExpHorse.showYourSelf(m_hero.horse);
		}
		else
		{
			PopupDotphaHorse.showYourSelf(m_hero.horse);
		}
	}

	/// <summary>
	/// Opens the horse list with the current horse id passed in a list, and handles the pick the
	/// same way EquipHorse does, with no confirmation.
	/// </summary>
	public void onReplaceClick()
	{
		PopupListHorse.showYourSelf(new List<int>{ m_hero.horse.id},(obj)=>{
			
			HorseModel modelHorse = (HorseModel)obj;

			if(onValueChangeCB!=null)
			{
				onValueChangeCB.Invoke(new int[]{m_hero.id,modelHorse.id,modelHorse.creatorType});	
			}
			GGHttpRequest.Http.SetHorse4Hero(m_hero.id, modelHorse.id);
		});
	}
	
	/// <summary>
	/// Spawns the upgrade effect as a child of the horse card and destroys it after 1.8 seconds;
	/// ProcessKEvent starts it as a coroutine.
	/// </summary>
	public IEnumerator ShowEffectDotPha()
	{
		GameObject go = Util.createPrefabWithParent("Prefabs/PanelHorse/EffectUpgradeStarHorse", m_Horse_Card.transform);
		
		yield return new WaitForSeconds(1.8f);
		
		Destroy(go);
	}
	
	public override void ProcessKEvent(int eventId, byte[] data)
	{
		// The base handler runs first, before the events below are handled.
		base.ProcessKEvent(eventId, data);
		
		if(eventId == XConstant.HORSE_EAT_FOOD)
		{
			melrano.CommonVector cv =  GGHttpRequest.parse<melrano.CommonVector>(data);
			
			// The reply starts with level and exp, then holds pairs of food id and new count. For
			// [5, 120, 7, 3, 9, 0], the horse gets level 5 and exp 120, food 7 is set to 3 and
			// food 9 to 0.
			if(cv.aLong.Count > 0)
			{
				int level = (int)cv.aLong[0];
				int exp   = (int)cv.aLong[1];
				
				m_horse.level = level;
				
				m_horse.exp = exp;
				
			    // The hero's own horse model is updated as well, since fillData and the popups
			    // read m_hero.horse.
			    m_hero.horse.level = level;
				
				m_hero.horse.exp = exp;
				
				// Dropping the first two entries leaves only the pairs, which the loop reads two
				// at a time by adding an extra i++ inside the body.
				cv.aLong.RemoveRange(0,2);
				
				for(int i = 0; i < cv.aLong.Count; ++i)
				{
					int idFood = (int)cv.aLong[i++];
					
					int num = (int)cv.aLong[i];
					
					HorseFoodModel horseFoodModel = UserModel.getInstance().getHorseFood(idFood);
					
					horseFoodModel.number = num;
				}
                fillData(m_hero);
			}
		}
		else if(eventId == XConstant.UPGRADE_STAR_HORSE)
		{
			// The reply starts with the new star and the horse soul count for this horse, then
			// holds pairs of horse equip id and new count.
			melrano.CommonVector cv =  GGHttpRequest.parse<melrano.CommonVector>(data);
			
			if(cv.aLong.Count > 0)
			{
			    int star = (int)cv.aLong[0];
				int localNumber   = (int)cv.aLong[1]; 
				
				m_horse.star = star;
				
				m_hero.horse.star = star;
				
				UserModel.getInstance().getHorseSoul(m_horse.id).numberSoul = localNumber;
				
				cv.aLong.RemoveRange(0,2);
				
				for(int i = 0; i < cv.aLong.Count; ++i)
				{
					int idHorseEquip = (int)cv.aLong[i++];
					
					int num = (int)cv.aLong[i];
					
					HorseEquipModel horseEquipModel = UserModel.getInstance().getHorseEquip(idHorseEquip);
					
					horseEquipModel.number = num;
				}
                // The effect, the toast and the redraw run only after the models are updated, so
                // fillData shows the new star.
                StartCoroutine(ShowEffectDotPha());
				Toast.show("Bạn đã đột phá thành công!",2);
				fillData(m_hero);
			}
		}
	}
}
