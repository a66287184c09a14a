/*
 * Plays a soul reward popup. initData waits for the show tween to finish, blocks input, and then
 * reveals one hero soul every 0.2 s. Input is unblocked at the last soul and the claim button
 * appears after it; close runs the hide tween.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SoulReceive : MonoBehaviour {

    public GameObject[] soul;

    public Image[] iconHero;
    public GameObject btn_nhan;

    public void initData(int[] arrHero)
    {
		this.GetComponent<TweenPopup> ().onShow (delegate(object data) {
			BlockTarget.show ();
			StartCoroutine (showEffect (arrHero));
		}, null);
    }

    /// <summary>
    /// soul and iconHero must have at least as many entries as arrHero.
    /// </summary>
    IEnumerator showEffect(int[] arrHero)
    {
        int count = arrHero.Length;
        for(int i = 0; i < count; i++)
        {
            soul[i].SetActive(true);
            iconHero[i].sprite = Util.getSpriteHeroHead(arrHero[i]);
			// Input is unblocked when the last soul is revealed, 0.2 s before the claim button
			// appears.
			if (i == (count -1)) {
				BlockTarget.hide ();
			}
            yield return new WaitForSeconds(0.2f);
        }

        btn_nhan.gameObject.SetActive(true);
    }

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void close()
    {
		this.GetComponent<TweenPopup> ().onHide (null, null);
    }

}
