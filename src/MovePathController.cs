/*
 * Moves this object along the ordered waypoints in pathToFollow.path_objs and mirrors its X scale
 * so it faces where it is going. InitData must run first: it finds a path controller in the scene
 * if none is assigned and records the start position. Motion begins only after Move clears
 * stopMove, which starts true. Each Update then calls MoveForward, which steps toward the current
 * waypoint and advances the index once close enough. Reaching a waypoint listed in listCheckpoints
 * sets stopMove again and calls BlockTarget.hide, so Move must be called again to go on.
 */
using UnityEngine;

public class MovePathController : MonoBehaviour
{
	public EditorPathController pathToFollow;
	public float speed;
	private int currentWayPointID;
	private float distance;
	public float rotationSpeed = 5;
	public float reachDistance = 0.05f;
	private Vector3 lastPosition;
	private Vector3 currentPosition;
	private bool stopMove = true;
	/// <summary>
	/// Holds the current horizontal facing; Flip toggles it together with the sign of localScale.x,
	/// so the two stay in step only while the scale is mirrored through Flip.
	/// </summary>
	protected bool faceRight;
	/// <summary>
	/// Index of the waypoint being moved toward; setting it retargets the object.
	/// </summary>
	public int IDWay 
	{
		get { 
			return currentWayPointID;
		}
		set { 
			currentWayPointID = value;
		}
	}			

	public void InitData(){		
		if (!pathToFollow) {			
			pathToFollow = FindObjectOfType<EditorPathController> ();			
		}
		lastPosition = transform.position;
	}
	
	public virtual void Update ()
	{
		if (pathToFollow && !stopMove) {
			MoveForward ();
			// Flips only when the target lies on the side opposite the current facing; an equal x
			// leaves the facing unchanged.
			if (this.transform.position.x < pathToFollow.path_objs[IDWay].transform.position.x && !faceRight) {
				Flip ();
			} else if (this.transform.position.x > pathToFollow.path_objs[IDWay].transform.position.x && faceRight) {
				Flip ();
			}	
		}
	}
	
	public void MoveForward ()
	{
		// Distance is taken before this frame's step, so arrival is detected on the frame after
		// the step comes within reachDistance.
		distance = Vector3.Distance (GetPathObjByID (currentWayPointID).position, transform.position);
		// MoveTowards covers speed units per second and never overshoots the waypoint.
		transform.position = Vector3.MoveTowards (transform.position, GetPathObjByID (currentWayPointID).position, Time.deltaTime * speed);
		if (distance <= reachDistance) {
			// At a checkpoint, the object turns to face the following waypoint, if there is one,
			// before stopping.
			if (pathToFollow.listCheckpoints.Contains (GetPathObjByID (currentWayPointID))) {
				if(GetPathObjByID (IDWay + 1) != null){
				if (this.transform.position.x < GetPathObjByID (IDWay + 1).position.x && !faceRight) {
					Flip ();
				} else if (this.transform.position.x > GetPathObjByID (IDWay + 1).position.x && faceRight) {
					Flip ();
				}	
				}
				stopMove = true;	
				BlockTarget.hide();		
			}
			// The index advances even at a checkpoint, so the next Move heads straight for the
			// following waypoint.
			currentWayPointID++;
			
		}
		// Clamps at the last waypoint: with 5 waypoints the index stays at 4 and the object rests
		// there.
		if (currentWayPointID >= pathToFollow.path_objs.Count) {
			currentWayPointID = pathToFollow.path_objs.Count - 1;
		}
	}
	
	public void Flip ()
	{
		faceRight = !faceRight;
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		this.transform.localScale = theScale;
	} 
	
	public void Move ()
	{
		stopMove = false;
	}
	
	public bool getStatusStopMove ()
	{
		return stopMove;
	}
	
	/// <summary>
	/// Returns null for any ID outside 0 to Count-1, such as IDWay + 1 past the last waypoint.
	/// </summary>
	public Transform GetPathObjByID (int ID)
	{
		if (ID >= 0 && ID < pathToFollow.path_objs.Count) {
			return pathToFollow.path_objs [ID];
		}
		return null;
	}

	public Transform GetCheckpointObjByID (int ID)
	{
		if (ID >= 0 && ID < pathToFollow.listCheckpoints.Count) {
			return pathToFollow.listCheckpoints [ID];
		}
		return null;
	}
}
