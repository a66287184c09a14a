/// <summary>
/// Hero catalogue screen. back_Scene tells where the back button returns: "HeroTab" is the hero
/// tab of the editor, which sends the player here.
/// </summary>
public class CatalougeSceneScript : GameStateListener
{
	public static string back_Scene = string.Empty;

	public void onBackClick()
	{
		if (back_Scene.Equals("HeroTab")) {
			LoadScene("EditorScene");
		} else {
			LoadScene("HomeScene");
		}
	}
}
