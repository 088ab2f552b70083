/*
 * Moves a camera after each frame to follow a target, then faces it or copies its rotation. Two
 * seconds after Start, tagged car and driver objects are looked up and the car view is applied;
 * each later CameraExchangeFunction call toggles between car and driver views.
 */
using UnityEngine;

public class CameraFollowRotate : MonoBehaviour
{
    [SerializeField] private Transform target;  // Player position transform

    [SerializeField] private Vector3 offsetPosition;

    [SerializeField] private Space offsetPositionSpace = Space.Self;
    [SerializeField] private bool lookAt = true;

    public Transform _carTarget;
    public Transform _DriverTarget;
    public int selectedCamera;
    public Vector3 _tempOffest;
    public float _lerpRate;
    private void Start()
    {
        selectedCamera = 1;
        Invoke("InvokeAssignObj", 2);

    }
    public void InvokeAssignObj()
    {
        _carTarget = GameObject.FindWithTag("my_player_car").transform;
        _DriverTarget = GameObject.FindWithTag("driver_target").transform;
        CameraExchangeFunction();

    }
    private void LateUpdate()
    {
        Refresh();
    }
    public void Refresh()
    {
        if (target == null)
        {
            Debug.LogWarning("Missing target ref !", this);
            return;
        }

        if (offsetPositionSpace == Space.Self)
        {
            // Lerp clamps _lerpRate to 0..1; at 0.1, easing from zero toward (0,1.1,-3.5) gives
            // (0,0.11,-0.35) after one frame, so view switches glide.
            _tempOffest = Vector3.Lerp(_tempOffest, offsetPosition, _lerpRate);
            transform.position = target.TransformPoint(_tempOffest);
        }
        else
        {
            // World space skips the easing and ignores the target's rotation.
            transform.position = target.position + offsetPosition;
        }

        if (lookAt)
        {
            transform.LookAt(target);
        }
        else
        {
            transform.rotation = target.rotation;
        }
    }

    public void CameraExchangeFunction()
    {
        // selectedCamera names the view applied next; Start sets 1 so the first call picks the
        // car.
        switch (selectedCamera)
        {
            case 1:
                target = _carTarget;
                selectedCamera = 2;
                offsetPosition = new Vector3(0, 1.1f, -3.5f);
                break;
            case 2:
                target = _DriverTarget;
                selectedCamera = 1;
                offsetPosition = new Vector3(0, 0f, 0f);
                break;
            default:
                break;
        }
    }

}
