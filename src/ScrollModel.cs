/*
 * Material model for scrolls, tagged TYPE_MATERIAL with the SCROLL sub-type; defaults are gold 100
 * and 10 required fragments.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using melrano;

public class ScrollModel : Creator
{    
    public int m_Number = 0;    
    public int m_Gold = 100;
    public int m_RequireFragment = 10;

    public ScrollModel()
    {
        creatorType = (int)type_card.TYPE_MATERIAL;
        typeMaterial =(int)type_material.SCROLL;
    }
}
