/// <summary>
/// Base of the game's data models. needUpdate marks a model whose full data must be fetched from
/// the server again before it is shown.
/// </summary>
public class AModel
{
    public bool needUpdate;
}
