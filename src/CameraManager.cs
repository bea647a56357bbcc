/*
 * Moves the object along x to camPos and keeps its y and z.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
    {
    public void SetCameraToPosition(float camPos)
    {
        transform.position = new Vector3(camPos, transform.position.y, transform.position.z);
    }
}
