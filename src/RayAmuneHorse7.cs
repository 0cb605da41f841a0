/*
 * Each frame, casts a ray up to 4.21 units forward and sets i to 7 on hitting CompletePoint. Here
 * i is a per-instance field, not a static one.
 */
using UnityEngine;

public class RayAmuneHorse7 : MonoBehaviour
{

    Ray ray;
    RaycastHit hit;
    public int i;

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
               
                i = 7;
            }
        }
    }
}
