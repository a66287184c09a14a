/*
 * Plain holder of int counts and float base values and scales, all zero by default.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using melrano;
public class ThuAnModel
{ 
    public int numberPham;
    public int numberRequire;
    public float scaleCongThuMau;
    public float scaleStreght;
    public int numberToStregth;
    public float baseCong;
    public float baseThu;
    public float baseMau;
    public float baseStregth;
    public ThuAnModel()
    {

    }    
}
