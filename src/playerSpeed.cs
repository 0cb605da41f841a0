using UnityEngine;

/// <summary>
/// Race HUD speed gauge: its level follows the run button's speed, in the button's units.
/// </summary>
public class playerSpeed : MonoBehaviour
{
	public GameObject speedbtn;
	public static float health;

	void Start ()
	{
		health = speedbtn.GetComponent<ETCButton> ().axis.speed;
	}
	public static void sethealth ()
	{
		health = health + 2;
	}
	public static void leshealth ()
	{
		health = health - 2;
	}
	/// <summary>
	/// A Slow hit drops the run button's speed to 2, and the gauge with it.
	/// </summary>
	public static void leshealthq ()
	{
		health = 2;
	}
}
