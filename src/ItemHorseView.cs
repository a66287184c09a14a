/*
 * Shows one horse entry. InitData copies its icon, name and level into the UI, and when idHero is
 * not 0 it also shows that hero's name. Clicks on the icon or through ItemClick pass the stored
 * HorseModel to onClick. onClick must be assigned before InitData for the icon click to be wired.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemHorseView : MonoBehaviour
{

    public ItemUIScript iconHorse;

    public Text nameHorse;
    public Text nameHero;
    public Text level;

    public OnPublicDataCallback onClick = null;

   
    HorseModel horseModel;

    public ItemHorseView()
    {
    }

    public void InitData(HorseModel horseModel)
    {
        this.horseModel = horseModel;
        iconHorse.fillTextNum(-1);
        iconHorse.setItemAllTexture(horseModel.creatorType, horseModel.resKey, -1);
        level.text = "Cấp độ: " + horseModel.level;
        nameHorse.text = horseModel.name;
        if (horseModel.idHero == 0)
        {
            nameHero.text = string.Empty;
        } else
        {
            nameHero.text = UserModel.getInstance().getHero(horseModel.idHero).name;
        }
        if (onClick != null)
        {
            iconHorse.onClickCallback(onClick, this.horseModel);
        }
    }

    public void ItemClick()
    {
        if (onClick != null)
        {
            onClick(horseModel);
        }
    }
    void Start()
    {

    }

    void Update()
    {

    }
}
