/*
 * initSampleData fills five slots, with slot i holding heroId i and slotId i+1.
 */
using melrano;

public class SortHeroModel
{
    public SortHeroSlot[] slots;

	public SortHeroModel () {

    }
    public void initSampleData()
    {
        slots = new SortHeroSlot[5];
        for (int i = 0; i < 5; i++)
        {
            slots[i] = new SortHeroSlot(i, i + 1);
        }
    }

}
