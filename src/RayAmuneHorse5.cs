/*
 * Each frame, casts a ray up to 4.21 units forward from this object. Hitting a collider named
 * CompletePoint sets the static i, shared by every instance, to 5.
 */
using UnityEngine;

public class RayAmuneHorse5 : MonoBehaviour
{

    Ray ray;
    RaycastHit hit;
    public static int i;

    void Start()
    {

    }

    void Update()
    {
        Vector3 fwd = transform.TransformDirection(Vector3.forward) * 1.5f;
        Debug.DrawRay(transform.position, fwd, Color.green);
        if (Physics.Raycast(transform.position, fwd, out hit, 4.21f))
        {
            if (hit.collider.name == "CompletePoint")
            {
                
                i = 5;
            }
        }
    }
}
