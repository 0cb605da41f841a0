using UnityEngine;

/// <summary>
/// Flags that this horse has reached the object named "CompletePoint" by writing its number into a
/// shared static field.
/// </summary>
public class RayAmuneHorse1 : MonoBehaviour
{

    Ray ray;
    RaycastHit hit;
    public static int i;

    void Start()
    {

    }

    void Update()
    {
        // The 1.5 scale only sets the length of the debug line. The raycast itself reaches up to
        // 4.21 units.
        Vector3 fwd = transform.TransformDirection(Vector3.forward) * 1.5f;
        Debug.DrawRay(transform.position, fwd, Color.green);
        if (Physics.Raycast(transform.position, fwd, out hit, 4.21f))
        {
            // Exact, case-sensitive name match. Other colliders in front of the horse are ignored.
            if (hit.collider.name == "CompletePoint")
            {
                // Static, so it is shared by all instances. It stays 1 after the first hit, until
                // GAMEStates.resetvalue clears it.
                i = 1;
            }
        }
    }
}
