// Small working replacement for the touch-controls asset's ETCButton (a store package that can't be
// had here). See README.md. Its one piece of work: while its object is active, it moves the
// transform the scene gives it forward at axis.speed units a second.
using UnityEngine;

public class ETCButton : MonoBehaviour
{
    public class Axis
    {
        public float speed;
    }

    public Axis axis = new Axis();
    public Transform target;

    void Update()
    {
        if (target != null)
        {
            target.Translate(Vector3.forward * axis.speed * Time.deltaTime);
        }
    }
}
