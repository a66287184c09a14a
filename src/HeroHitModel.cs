/// <summary>
/// Result of one hit on the hero at posHero: the hit type, the health change and remaining health,
/// the applied effect and its duration, and stamina. changePos stays -1 unless it is set.
/// </summary>
public class HeroHitModel
{
    public static int HIT_NORMAL = 0;
    public static int HIT_MISS = 1;
    public static int HIT_CRITICAL = 2;


    public static int EFF_NORMAL = 0;
    public static int EFF_STUN = 1;

    public static int EFF_SLEEP = 2;
    public static int EFF_ICE = 3;
    public static int EFF_ATTACK = 4;
    public static int EFF_DEFENSE = 5;

    public int posHero;

    public int typeHit;

    public int effHealth;
    public int currentHealth;
    public int typeEffect;
    public int timeEffect;

    public int stamina;

    public int changePos = -1;
}
