/// <summary>
/// A clan member offered for the clan war team: the member's data (with heroes) and the hero id
/// the member was picked with.
/// </summary>
public class HeroMemberModel
{
    public UserModel mData;
    public int choseHero;
}
