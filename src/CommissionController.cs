using UnityEngine;
using UnityEngine.UI;

public class CommissionController : MonoBehaviour {

    public Text nameGame;


    /// <summary>
    /// Keeps the model passed to InitData.
    /// </summary>
    CommissionModel data;

    public void InitData(CommissionModel model){
        data = model;
        nameGame.text = model.nameGame;
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
