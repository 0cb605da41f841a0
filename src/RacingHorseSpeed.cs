using UnityEngine;

/// <summary>
/// Moves its object forward at a constant rate every frame.
/// </summary>
public class RacingHorseSpeed : MonoBehaviour {
	
	/// <summary>
	/// Static, so changing it affects every instance at once. Units per second: 20 at 60 fps is
	/// about 0.33 units a frame.
	/// </summary>
	public static int movespeed = 20;
	public Vector3 userDirection = Vector3.forward;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Translate works in local space by default, so userDirection is relative to the object's
		// own rotation.
		transform.Translate(userDirection * movespeed*Time.deltaTime);
	}
}
