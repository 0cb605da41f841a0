/*
 * Same follow camera as SmoothCam without the animal selection. LateUpdate eases toward a point
 * above and behind a fixed target at positionDamping units and rotationDamping degrees per second.
 */
using UnityEngine;


public class SmoothCam1 : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
    public float positionDamping;
    public float rotationDamping;
    void Start()
    {
        Time.timeScale = 1;
    }
    public  void Reset()

    {
        distance = 3;
        height = 1;
        positionDamping = 6.0f;
        rotationDamping = 60.0f;
    }
    void Update()
    {

    }

    public void LateUpdate()
    {
        // target is not checked for null here, so it must be assigned in the Inspector.
        var wantedPosition = target.position + target.up * height - target.forward * distance;
        var wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);

        transform.position = Vector3.MoveTowards(
            transform.position,
            wantedPosition,
            positionDamping * Time.deltaTime);

        transform.rotation = Quaternion.RotateTowards(
            transform.rotation,
            wantedRotation,
            rotationDamping * Time.deltaTime);
    }


}
