using UnityEngine;
using UnityEngine.UI;

public class KingdomWarScene : GameStateListener
{

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
  
    /// <summary>
    /// The back button always returns to the login scene.
    /// </summary>
    public void backScene()
    {
        LoadScene("LoginScene", false);
    }
}
