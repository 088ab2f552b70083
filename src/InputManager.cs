using UnityEngine;

/// <summary>
/// Raises MouseMoved with the mouse movement while the mouse button is held.
/// </summary>
public class InputManager : MonoBehaviour
{
    public static event System.Action<float, float> MouseMoved;

    void Update()
    {
        if (Input.GetMouseButton(0) && MouseMoved != null)
        {
            MouseMoved(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));
        }
    }
}
