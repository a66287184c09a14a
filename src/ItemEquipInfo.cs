/// <summary>
/// Nơi chưa thông tin trang bị của nhân vật khi trước khi đưa vào lưu lại chỗ nào
/// </summary>
public class ItemEquipInfo
{
    public int m_SlotIndex = -1;
    public int m_ItemId = -1;
    public int m_HeroId = -1;

    public ItemEquipInfo(int heroId, int slotIdx, int itemId)
    {
        m_HeroId = heroId;
        m_SlotIndex = slotIdx;
        m_ItemId = itemId;
    }

    /// <summary>
    /// Two-argument form for an equip slot not yet tied to a hero; m_HeroId stays -1 like the field
    /// default.
    /// </summary>
    public ItemEquipInfo(int slotIdx, int itemId)
    {
        this.m_HeroId = -1;
        this.m_SlotIndex = slotIdx;
        this.m_ItemId = itemId;
    }
}
