/*
 * The constructor builds the hero and items from a PbSlot by calling each parse with true.
 * position is never set.
 */
using System.Collections.Generic;
using melrano;

public class SlotCardModel  {

    public HeroModel hero;
    public List<ItemModel> items;

    public int position;

	public SlotCardModel (PbSlot inputData) {
        hero = HeroModel.parse(inputData.hero, true);
        items = new List<ItemModel>();
        foreach (PbItem t in inputData.item)
        {
            ItemModel temp = ItemModel.parse(t, true);
            items.Add(temp);
        }
    }
}
