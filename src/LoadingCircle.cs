using UnityEngine;

public class LoadingCircle : MonoBehaviour {

	[SerializeField]
	RectTransform m_Circle;
	/// <summary>
	/// Rotate speed of loading texture(360 mean 1 round in 1 seconds
	/// </summary>
	[SerializeField]
	float rotateSpeed = 200f;
	[SerializeField]
	bool clockWise = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Unity treats a positive Z angle as counter-clockwise, so clockwise spin negates it; 200
		// gives about 0.56 turns per second.
		float rotateAngle = rotateSpeed*Time.deltaTime; 
		if(clockWise) 
			rotateAngle *= -1;

		m_Circle.Rotate(0f, 0f, rotateAngle);
	}

	
}
