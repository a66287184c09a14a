/// <summary>
/// A list view whose cells run from top to bottom.
/// </summary>
public class VerticalPoolGroup : BasePoolGroup
{
}
