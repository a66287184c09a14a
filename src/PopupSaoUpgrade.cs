/*
 * Star-upgrade popup for one hero. The same avatar, class icon and border go into the current,
 * next and material slots. Two five-star rows show the current star count and one more, and a text
 * shows the souls owned over the souls required at the current star. upgradeSao sends the upgrade
 * request and destroys the popup at once, without waiting for a reply.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class PopupSaoUpgrade : GameStateListener
{
    [SerializeField]
    private Image Avatar1;
    [SerializeField]
    private Image Avatar2;
    [SerializeField]
    private Image classHero1;
    [SerializeField]
    private Image classHero2;
    [SerializeField]
    private Image border1;
    [SerializeField]
    private Image border2;
    [SerializeField]
    private Image AvatarNL;
    [SerializeField]
    private Image classHeroNL;
    [SerializeField]
    private Image borderNL;
    [SerializeField]

    private Image star1;
    [SerializeField]

    private Image star2;
    [SerializeField]

    private Image star3;
    [SerializeField]

    private Image star4;
    [SerializeField]

    private Image star5;
    [SerializeField]

    private Image x_star1;
    [SerializeField]

    private Image x_star2;
    [SerializeField]

    private Image x_star3;
    [SerializeField]

    private Image x_star4;
    [SerializeField]

    private Image x_star5;
    [SerializeField]

    private Text number_Hon;

    public int IdHero = 0;
    private HeroModel heroNow = null;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void fillData(HeroModel data)
    {
        heroNow = data;

        // The same head sprite fills all three avatar slots; the borders are chosen by class type.
        Avatar1.sprite = Util.getSpriteHeroHead(heroNow.resKey);
        Avatar2.sprite = Util.getSpriteHeroHead(heroNow.resKey);
        AvatarNL.sprite = Util.getSpriteHeroHead(heroNow.resKey);
        classHero1.sprite = Util.getClassType(heroNow.classType);
        classHero2.sprite = Util.getClassType(heroNow.classType);
        border1.sprite = Util.getHeroBorder(heroNow.classType);
        border2.sprite = Util.getHeroBorder(heroNow.classType);
        borderNL.sprite = Util.getHeroBorder(heroNow.classType);

        // fill số sao
        List<Image> lstOn = new List<Image>();
        lstOn.Add(star1);
        lstOn.Add(star2);
        lstOn.Add(star3);
        lstOn.Add(star4);
        lstOn.Add(star5);
        int numberStar = heroNow.star;
        // All five stars are reset to off first, because the sprites stay from earlier calls. Then
        // the first star-count stars are turned on, capped at five by the list size.
        for (int i = 0; i < 5; i++)
        {
            lstOn[i].sprite = Util.createSprite("Images/Common/Icon/star_off");
        }
        for (int i = 0; i < numberStar && i < lstOn.Count; i++)
        {
            lstOn[i].sprite = Util.createSprite("Images/Common/Icon/star_on");
        }

        // fill sao tiep theo

        List<Image> lstX = new List<Image>();
        lstX.Add(x_star1);
        lstX.Add(x_star2);
        lstX.Add(x_star3);
        lstX.Add(x_star4);
        lstX.Add(x_star5);
        // The next row shows one star more, for example star 3 lights stars 1 to 4. At star 5 the
        // cap keeps all five on.
        int nextStar = heroNow.star + 1;
        for (int i = 0; i < 5; i++)
        {
            lstX[i].sprite = Util.createSprite("Images/Common/Icon/star_off");
        }
        for (int i = 0; i < nextStar && i < lstX.Count; i++)
        {
            lstX[i].sprite = Util.createSprite("Images/Common/Icon/star_on");
        }

        // fill số hồn
        int soHon = UserModel.getInstance().getHeroSoul(heroNow.resKey).soul;
        // The required souls are looked up by the current star count, and the text reads like
        // "30/40".
        int soHonyeuCau = GGDataBase.getInstanse().getStar(heroNow.star);
        number_Hon.text = string.Empty + soHon + "/" + soHonyeuCau;
    }

    public void upgradeSao()
    {
        // The popup is destroyed right after the request, so the server reply is handled
        // elsewhere.
        GGHttpRequest.getInstance().upgradeHeroNew(this.heroNow.id);
        Destroy(this.gameObject);
    }

    public void close()
    {
        Destroy(this.gameObject);
    }

}
