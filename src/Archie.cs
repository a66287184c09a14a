/*
 * Fills a VIP privilege panel: initData sets the title from the VIP level and shows that level's
 * koin threshold from the game database, or 0 when no entry exists. It then copies in the given
 * description.
 */
using UnityEngine;
using UnityEngine.UI;

using melrano;

public class Archie : MonoBehaviour
{
    public Text Tittle_Vip,
                Title_Desc,
                Desc;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void initData(int vip, string desc)
    {
        Tittle_Vip.text = "QUYỀN VIP " + vip;
        VipModel vipModel = GGDataBase.getInstanse().getVip(vip);
        long koin = 0;
        if (vipModel != null)
        {
            koin = vipModel.koin;
        }
        Title_Desc.text = "Tích nạp <color='#F9BF00FF'>" + koin + "</color> Vàng nhận đặc quyền sau: ";
        Desc.text = desc;
    }
}
