/*
 * Shop entry that adds an isSold field, which defaults to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using melrano;
public class ThuongNhanModel :ShopItemModel
{
    public int isSold = 1;

    public ThuongNhanModel()
    {

    }

    
}
