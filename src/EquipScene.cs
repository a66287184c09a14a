/*
 * Sets up the equip screen with PopupHeroEquip working as an embedded panel rather than a popup,
 * and requests the hero skin list. Two coroutines are then staggered: the panel is activated on a
 * later frame (a zero wait still yields), and its data is initialised from UserModel.User after
 * 0.1 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EquipScene : MonoBehaviour {

    [SerializeField]
    PopupHeroEquip m_PopupHeroEquip;

	// Use this for initialization
	void Start () {
        m_PopupHeroEquip.workingAsPopup = false;
        GGHttpRequest.getInstance().getListSkintoHero();
        StartCoroutine(delayInitData());
        StartCoroutine(showPopup());
	}

    IEnumerator delayInitData() {
        yield return new WaitForSeconds(0.1f);
        m_PopupHeroEquip.initData(UserModel.User);
    }

    IEnumerator showPopup() {
        yield return new WaitForSeconds(0f);
        m_PopupHeroEquip.gameObject.SetActive(true);
    }	
	// Update is called once per frame
	void Update () {
	
	}
}
