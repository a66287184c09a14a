/// <summary>
/// A list view whose cells fill rows of a grid, scrolled from top to bottom.
/// </summary>
public class GridPoolGroup : BasePoolGroup
{
}
