/*
 * Turns the object's yaw by mouse movement received through InputManager.MouseMoved, fading the
 * stored amount toward zero each frame so one move is spread over several frames.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{

    [SerializeField][Range(0,1)]
    private float _lerpRate;
    private float _xRotation;
    private float _yRotation;
    // Use this for initialization
    void Start()
    {
        InputManager.MouseMoved += Rotate;
    }

    // Update is called once per frame
    void Update()
    {
        // With _lerpRate 0.5 and 8 stored, yaw grows by 4, then 2, then 1 degrees over the
        // following frames.
        _xRotation = Mathf.Lerp(_xRotation, 0, _lerpRate);
        _yRotation = Mathf.Lerp(_yRotation, 0, _lerpRate);
        _yRotation = 0;
        transform.eulerAngles += new Vector3(0, _xRotation, -_yRotation);
    }

    private void OnDestroy()
    {
        InputManager.MouseMoved -= Rotate;
    }

    private void Rotate(float xMovement,float yMovement)
    {
        _xRotation = _xRotation + xMovement;
        _yRotation = _yRotation + yMovement;
    }
}
