/*
 * Edits the current editor hero's eight stats through input fields. show activates the popup and
 * copies each stat of EditorScene.getCurrentHero() into its field as text. setDone parses the
 * fields back into the same hero, asks EditorScene to refill its currentSlot, and hides the popup.
 * Both methods look up EditorScene on the object named "Script" each time, so they act on
 * whichever hero is current at that moment.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupSetInfor : MonoBehaviour
{
    public InputField txtAtk;
    public InputField txtDef;
    public InputField txtHp;
    public InputField txtAnger;
    public InputField txtNeTranh;
    public InputField txtChinhXac;
    public InputField txtBaoKich;
    public InputField txtPhongBao;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void show()
    {
        gameObject.SetActive(true);
        HeroModel currentHero = GameObject.Find("Script").GetComponent<EditorScene>().getCurrentHero();
        // With no current hero, the fields keep their previous text.
        if (currentHero != null)
        {
            txtAtk.text = string.Empty + currentHero.atk;
            txtDef.text = string.Empty + currentHero.def;
            txtHp.text = string.Empty + currentHero.hp;
            txtAnger.text = string.Empty + currentHero.anger;
            txtChinhXac.text = string.Empty + currentHero.accurate;
            txtNeTranh.text = string.Empty + currentHero.flee;
            txtBaoKich.text = string.Empty + currentHero.crit;
            txtPhongBao.text = string.Empty + currentHero.block;
        }
    }

    public void setDone()
    {
        HeroModel currentHero = GameObject.Find("Script").GetComponent<EditorScene>().getCurrentHero();
        if (currentHero != null)
        {
            // int.Parse throws on empty, non-integer or out-of-range text. Fields before the
            // failing one are already written, and the popup stays open.
            currentHero.atk = int.Parse(txtAtk.text);
            currentHero.def = int.Parse(txtDef.text);
            currentHero.hp = int.Parse(txtHp.text);
            currentHero.anger = int.Parse(txtAnger.text);
            currentHero.accurate = int.Parse(txtChinhXac.text);
            currentHero.flee = int.Parse(txtNeTranh.text);
            currentHero.crit = int.Parse(txtBaoKich.text);
            currentHero.block = int.Parse(txtPhongBao.text);
            GameObject.Find("Script").GetComponent<EditorScene>().fillData(GameObject.Find("Script").GetComponent<EditorScene>().currentSlot);
        }
        gameObject.SetActive(false);
    }

}
