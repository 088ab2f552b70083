/*
 * Toggles between a driver camera and a follow camera, with the static cameraNo choosing which one
 * the next CameraSwitcher call enables; both cameras are looked up by tag three seconds after
 * Start.
 */
using UnityEngine;

public class CameraChanger : MonoBehaviour
{
    public Camera _driverCamera;
    public Camera _followCamera;
    public Camera _orbitCamera;

    public static int cameraNo;
    // Use this for initialization
    void Start()
    {
        Invoke("GetFindAllGameObject", 3f);
        cameraNo = 1;
    }

    public void CameraSwitcher()
    {
        switch (cameraNo)
        {
            // Cases 1 and 2 each hand over to the other, so successive calls alternate between the
            // two views.
            case 1:_driverCamera.enabled = true;_followCamera.enabled = false;cameraNo = 2;break;
            case 2:_driverCamera.enabled = false;_followCamera.enabled = true;cameraNo = 1;break;
            default:
                break;
        }
    }

    public void GetFindAllGameObject()
    {
        _driverCamera = GameObject.FindWithTag("my_driver_camera").GetComponent<Camera>();
        _followCamera= GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
    }
}
