/*
 * Shows a reveal popup for an item id. showYourSelf instantiates the Cophu_open prefab under
 * Util.CanvasPopupPanel and calls fillData. fillData sets the icon, name, level text and two
 * percentages, then starts the one-shot amination track. Start subscribes to the Spine Complete
 * event, and when that track ends, obj_icon is shown and a looping Loop animation replaces it.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using Spine;


public class Popup_Ghep_Cophu : MonoBehaviour
{
    public GameObject obj_icon;
    public SkeletonGraphic ani;

    public Image m_boder;
    public Image m_icon;
    public Text m_name;
    public Text m_desc;
    //Point
    public Text m_point1;
    public Text m_point2;
    public Image m_iconPoint1;
    public Image m_iconPoint2;

    public void onClose()
    {
        Destroy(gameObject);
    }

    void Start()
    {
        ani.AnimationState.Complete += AnimationEndListener;
    }

    public void AnimationEndListener(TrackEntry track)
    {
        if (track.ToString().StartsWith("amination"))
        {
            Util.showGo(obj_icon.gameObject);
            ani.AnimationState.SetAnimation(0, "Loop", true);
        }

    }


    void Update()
    {

    }

    private void fillData(int idCophu, int point1, int point2)
    {
        
        var typePoint = Util.getCophuId(idCophu);
        var lvl = Util.getLvlCophu(idCophu);

        m_icon.sprite = Util.createSpriteCophu2(typePoint);

        // The border sprite uses the level plus one and is then hidden.
        m_boder.sprite = Util.getItemBorder(Util.getLvlCophu(idCophu) + 1);
        Util.hideGo(m_boder.gameObject);

        m_name.text = Util.getNameCophu(typePoint);
        
        m_desc.text = "Cấp độ: " + Util.strLvlCophu(Util.getLvlCophu(idCophu));

        m_point1.text = point1 + "%";
        m_point2.text = point2 + "%";


        // Both point icons come from the first two entries of getTypeCophu, each shifted down by
        // one, so that array needs at least two values.
        m_iconPoint1.sprite = Util.getSpriteIconByType(Util.getTypeCophu(typePoint)[0]-1);
        m_iconPoint2.sprite = Util.getSpriteIconByType(Util.getTypeCophu(typePoint)[1]-1);


        ani.AnimationState.SetAnimation(0, "amination", false);
    }

    public static void showYourSelf(int idCophu, int point1, int point2)
    {

        UnityEngine.Object prefabBundleCt =
               Util.createPrefab("Prefabs/ItemUseScene/Cophu_open");

        GameObject Popup = Instantiate(prefabBundleCt) as GameObject;

        Popup.transform.SetParent(Util.CanvasPopupPanel);

        var script = Popup.GetComponent<Popup_Ghep_Cophu>();
        script.fillData(idCophu, point1, point2);

    }
}
