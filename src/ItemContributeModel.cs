/// <summary>
/// One row of a clan contribution list: who gave and how much (as text).
/// </summary>
public class ItemContributeModel
{
    public string name;
    public string numbContribute;
}
