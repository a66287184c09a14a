/*
 * Runs a popup for upgrading one amulet (a CoPhuModel taken from UserModel). It shows the amulet's
 * two percentage stats, the stock of item-use 42 as the material, and two values from
 * cophu_config, then sends the upgrade request through GGHttpRequest. Data not yet cached (the
 * item list or the amulet list) is requested first, and the server replies arrive in
 * ProcessKEvent, which refreshes the labels, the cached item count and the user's gold. The static
 * show methods build the prefab under the popup canvas and call setCophu or setMaterial. upgrade
 * only sends a request after setCophu has set id.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Timers;
using UnityEngine.EventSystems;

public class PopupUpgradeCophu : GameStateListener {
	public Text lMaterialLoss;
	public Text lMaterialQty;
	public Image _2dsMaterial;

	public Image _2dsAmulet;
	public Text lAmuletName;
	public Text lAmuletDesc;
	public Text lAmuletLevel;
	public Text lCheckbox;
    public Text[] lType;
    public Image[] sAmuletType;
    public Image sAmuletBorder;
    public GameObject amuletObj;
    public GameObject plusObj;
    public Toggle checkBox;
   
    /// <summary>
    /// Sent as an int flag with the upgrade request and kept in step with the Toggle by
    /// valueCheckbox.
    /// </summary>
    private int isCheckbox = 0; // 0 is false, 1 is true;
    private CoPhuModel cpm;
    /// <summary>
    /// The value -1 means no amulet is selected: upgrade then shows a toast instead of sending, and
    /// onClose passes -1 to its callback.
    /// </summary>
    private int id = -1;
    private GameObject effectUpgrade;
    private OnPublicDataCallback onCloseCB;

	public void setCophu(int _id)
    {
        Util.hideGo(this.plusObj);
        Util.showGo(this.amuletObj);

        this.cpm = UserModel.getInstance().getCophu(_id);

        this._2dsAmulet.sprite = Util.createSpriteCophu(this.cpm.resKey, this.cpm.level);
        // The border index is one above the level, so a level 0 amulet gets border 1.
        this.sAmuletBorder.sprite = Util.getItemBorder(this.cpm.level + 1);
        // point_type values are shifted down by one before the icon lookup, so type 1 maps to icon
        // 0.
        this.sAmuletType[0].sprite = Util.getSpriteIconByType(this.cpm.point_type[0] - 1);
        this.sAmuletType[1].sprite = Util.getSpriteIconByType(this.cpm.point_type[1] - 1);
        this.lAmuletName.text = this.cpm.name;
        this.lAmuletDesc.text = this.cpm.desc;
        this.lAmuletLevel.text = string.Empty + this.cpm.level;
        this.lType[0].text = this.cpm.point[0] + "%";
        this.lType[1].text = this.cpm.point[1] + "%";

        setMaterial();
        this.id = _id;
    }

    public void setMaterial()
    {
        _2dsMaterial.sprite = Util.createSpriteItemUse(42);
        // When the item list isn't cached yet, the quantity label stays unset until the ITEM_TUIDO
        // reply is handled in ProcessKEvent.
        if (!UserModel.getInstance().getAllItemUse)
            GGHttpRequest.Http.getTuiDo ();
        else 
            this.lMaterialQty.text  = string.Empty + UserModel.getInstance().getItemUse(42).count;
    
        // cophu_config.aLong[0] goes on the checkbox label and aLong[1] on the cost label.
        this.lCheckbox.text = string.Empty + UserModel.getInstance().cophu_config.aLong[0];
        this.lMaterialLoss.text = "Tiêu tốn: " + UserModel.getInstance().cophu_config.aLong[1];
    }

    public void selectCophu()
    {
        // Inside EquipScene this does nothing. Elsewhere, a missing amulet list is fetched first
        // and the list popup opens from the COPHU_LIST reply.
        if (!isSameScene("EquipScene")) 
        {
            if (!UserModel.getInstance().getAllCophu)
                GGHttpRequest.Http.getCophuList();
            else
                showPopupListCophu();
        } 

    }

    public void showPopupListCophu()
    {
        // currentHeroId is reset to -1 before PopupListGem opens with arguments 12 and false.
        UserModel.getInstance().currentHeroId = -1;
        PopupListGem.ShowYourself(12, false);
    }
    public void valueCheckbox() {
        isCheckbox = checkBox.isOn ? 1 : 0;
		Debug.Log("isCheckbox: "+isCheckbox);
	}
    public void upgrade()
    {
        if (this.id != -1)
            GGHttpRequest.getInstance().CophuNangcap(this.id, this.isCheckbox);
        else
            Toast.show("Bạn phải chọn Cổ phù để nâng cấp!", 1.5f);
    }

    public void onClose()
    {
        // The callback and Destroy run only after the hide tween finishes.
        GetComponent<TweenPopup>().onHide(delegate(object a) {
			if (onCloseCB != null)
				onCloseCB(id);
			Destroy(this.gameObject);
		});
    }

    public void help()
    {
		PopupHelp.showYourself("CỔ PHÙ",
		                       "-Soái Phù: tăng công và thủ."
		                       + "\n\n-Hộ Vệ Phù: tăng thủ và máu."
		                       + "\n\n-Nộ Huyết Phù: tăng máu và công."
		                       + "\n\n-% tăng chỉ số khi luyện phù là ngẫu nhiên, nguyên liệu càng cao cấp thì chỉ số càng lớn."
		                       + "\n\n-Phù cấp thấp có thể phân rã ra 1 nguyên liệu cấp cao hơn."
		                       + "\n\n-Tử kim thạch được tạo ra khi phân rã phù cao cấp và có thể dùng để cường hóa phù tăng % chỉ số. Ép thất bại có thể giảm % chỉ số. Dùng hỗ trợ sẽ tránh không bị giảm cấp khi thất bại.");
    }

    private void ShowEffectUpgrade() 
    {
        // The effect prefab is instantiated once and kept. Later successes only show that same
        // object again.
        if (this.effectUpgrade == null)
        {
            UnityEngine.Object obj = Util.createPrefab("Prefabs/Effects/Upstock");
		    GameObject effect = Instantiate(obj) as GameObject;
		    if (effect) 
		    {
                // The effect is parented to the border image, centred on it and scaled up twofold
                // in x and y.
                effect.transform.SetParent(this.sAmuletBorder.transform);
                effect.transform.localPosition = Vector2.zero;
                effect.transform.localScale = new Vector3(2f, 2f, 1);
                this.effectUpgrade = effect;
            }
        } else 
            Util.showGo(this.effectUpgrade);
    }

    public override void ProcessKEvent(int actionId, byte[] data) 
    {
        base.ProcessKEvent(actionId, data);

        if (actionId == XConstant.ITEM_TUIDO) 
        {
            this.lMaterialQty.text = string.Empty + UserModel.getInstance().getItemUse(42).count;
        }
        else if (actionId == XConstant.COPHU_LIST) 
        {
            showPopupListCophu();
        }

        else if (actionId == XConstant.COPHU_NANGCAP) 
        {
            melrano.CommonVector commonVtor = GGHttpRequest.parse<melrano.CommonVector>(data);

            // Reply layout in aLong: [0] is the success flag (1 means success), [1] and [2] are
            // the new percentages, [3] is the user's gold and [4] is the remaining material. Each
            // value is cast from long to int.
            int isSuccess = (int) commonVtor.aLong[0];
            // The percentages are replaced on success and on failure alike, so a failed attempt
            // can also change the shown values.
            this.cpm.setPoint(new List<int>() { (int) commonVtor.aLong[1], (int) commonVtor.aLong[2] });
            int goldOfUser = (int) commonVtor.aLong[3];
            int quantityMaterial = (int) commonVtor.aLong[4];
            if (isSuccess == 1) 
            {
                Toast.show("Nâng cấp thành công!", 1.5f);
                ShowEffectUpgrade();
            }
            else 
            {
                Toast.show("Nâng cấp thất bại!", 1.5f);
            }
            this.lType[0].text =this.cpm.point[0] + "%";
            this.lType[1].text = this.cpm.point[1] + "%";

            // The cached item count and gold are overwritten with the server values. Any open
            // ItemUseScene is then refilled so it shows the same numbers.
            UserModel.getInstance().getItemUse(42).count = quantityMaterial;
            this.lMaterialQty.text = string.Empty + quantityMaterial;
            UserModel.getInstance().baseInfo.gold = goldOfUser;
            ItemUseScene scene = GameObject.FindObjectOfType<ItemUseScene>();
            if (scene != null) 
                scene.fillData(true);
        }
        else if (actionId == XConstant.HERO_FULL_INFO)
		{
			melrano.UserData _userData = GGHttpRequest.parse<melrano.UserData>(data);
			// Each hero in the reply is parsed into HeroModel with the flag true.
			for (int i = 0; i < _userData.aHero.Count; i++) 
			{
				melrano.PbHero newHero = _userData.aHero[i];
				HeroModel.parse(newHero, true);
			}
		}
    }
   
	void Start () {
        // Plays the show tween that onClose later reverses with onHide.
        GetComponent<TweenPopup>().onShow();
	}
	
    void Update ()
	{
	}

	static public void ShowYourself(int idCophu = -1) 
    {
		UnityEngine.Object obj = Util.createPrefab ("Prefabs/InventoryScene/PopupUpgradeCophu");
		GameObject PopupItemWindow = Instantiate (obj) as GameObject;
        PopupItemWindow.transform.SetParent(Util.CanvasPopupPanel);
        
        // Without an id, only the material panel is filled. The amulet is then picked later
        // through selectCophu.
        if (idCophu != -1) 
            PopupItemWindow.GetComponent<PopupUpgradeCophu>().setCophu(idCophu);
        else 
            PopupItemWindow.GetComponent<PopupUpgradeCophu>().setMaterial();

	}

    static public void showYourSelf1(int idCophu = -1, OnPublicDataCallback onCloseCallback = null)
	{
        GameObject window = Util.createPrefabWithParent("Prefabs/InventoryScene/PopupUpgradeCophu", Util.CanvasPopupPanel);
		PopupUpgradeCophu popup = window.GetComponent<PopupUpgradeCophu>();

        if (idCophu != -1) 
            popup.setCophu(idCophu);
        else 
            popup.setMaterial();
		// The close callback is stored after setCophu or setMaterial has run. It receives the
		// popup's id when the hide tween ends.
		popup.onCloseCB = onCloseCallback;
	}
}
