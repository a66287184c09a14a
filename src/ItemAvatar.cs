/*
 * Renders one avatar cell. InitItem shows the hero-head sprite and marks the cell as used when its
 * id matches the player's current avatar. ItemClick hands the model to the optional callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemAvatar : MonoBehaviour
{
    public Image iconAvatar;
    public GameObject stt_used;

    OnPublicDataCallback onClickCallback;
    AvatarModel model;

    public void InitItem(AvatarModel data, OnPublicDataCallback callback = null)
    {
        onClickCallback = callback;
        model = data;

        // Hidden first so a re-initialised cell doesn't keep an old mark.
        Util.hideGo(stt_used);

        iconAvatar.sprite = Util.getSpriteHeroHead(data.idAvatar);

        if (data.idAvatar == UserModel.getInstance().baseInfo.idAvatar)
        {
            Util.showGo(stt_used);
        }
    }

    public void ItemClick()
    {
        if (onClickCallback != null)
        {
            onClickCallback(this.model);
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
