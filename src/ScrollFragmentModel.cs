/*
 * Material model for scroll fragments, tagged TYPE_MATERIAL with the SCROLL_FRAGMENT sub-type;
 * parseListReward overwrites m_Number with the player's total.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using melrano;

public class ScrollFragmentModel : Creator
{    
    public int m_Number = 0;
    public int m_Gold = 100;

    public ScrollFragmentModel()
    {
        creatorType = (int)type_card.TYPE_MATERIAL;
        typeMaterial = (int)type_material.SCROLL_FRAGMENT;
    }
}
