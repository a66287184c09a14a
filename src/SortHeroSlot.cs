/// <summary>
/// Pairs a hero id with a slot id; position is left unset.
/// </summary>
public class SortHeroSlot  {

    public int heroId;
    public int slotId;
    
    public int position;
    public SortHeroSlot (int heroId , int slotId) {
        this.heroId = heroId;
        this.slotId = slotId;
    }
}
