/// <summary>
/// typeMaterial of scrolls and scroll fragments, as MaterialReward numbers them.
/// </summary>
public enum type_material
{
    SCROLL = MaterialReward.TYPE_SCROLL,
    SCROLL_FRAGMENT = MaterialReward.TYPE_SCROLL_FRAGMENT,
}
