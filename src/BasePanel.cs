/// <summary>
/// Base of the tab panels that a scene (battleground, mini games, camp) shows one at a time. The
/// scene turns the open panel off, then turns the chosen one on and calls initData with its tab id;
/// server answers reach the panel through ProcessKEvent like any GameStateListener.
/// </summary>
public class BasePanel : GameStateListener
{
    /// <summary>
    /// The tab this panel was opened for; a battle started from it comes back to this tab.
    /// </summary>
    protected int idTab;

    public virtual void initData(int idTab)
    {
        this.idTab = idTab;
    }

    /// <summary>
    /// Shows the panel, then runs onDone.
    /// </summary>
    public void turnOn(OnPublicNoDataCallback onDone)
    {
        Util.showGo(gameObject);
        onDone();
    }

    /// <summary>
    /// Hides the panel, then runs onDone.
    /// </summary>
    public void turnOff(OnPublicNoDataCallback onDone)
    {
        Util.hideGo(gameObject);
        onDone();
    }
}
