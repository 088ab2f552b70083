/*
 * Orbits the object around target with one-finger touch drags, keeping the pitch within yMinLimit
 * and yMaxLimit and placing the object distance units behind the target along its current
 * rotation, shifted sideways by minx.
 */
using UnityEngine;

public class CameraRotate : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;
    public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;

    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;
    float x;
    float y;
    public float minx;
    // Use this for initialization
    void Start()
    {
        var angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;
    }

    void LateUpdate()
    {
        if (target)
        {
            // Only exactly one touch turns the orbit; horizontal drag changes yaw, vertical drag
            // changes pitch, both scaled by frame time.
            if (Input.touchCount == 1)
            {
                x += Input.GetTouch(0).deltaPosition.x * Time.deltaTime;
                y += Input.GetTouch(0).deltaPosition.y * Time.deltaTime;
            }

            y = ClampAngle(y, yMinLimit, yMaxLimit);

            Quaternion rotation = Quaternion.Euler(y, x, 0);
            Vector3 position = rotation * new Vector3(minx, 0.0f, -distance) + target.position;

            transform.rotation = rotation;
            transform.position = position;
        }
    }

    /// <summary>
    /// Wraps the angle once by 360 and then clamps it, so -370 with limits -20 and 80 becomes -10.
    /// </summary>
    static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
}
