/*
 * Flags a mouse-down on this object's collider; RotateWheel reads and clears the flag.
 */
using UnityEngine;

public class Press : MonoBehaviour {
    public bool press;

    private void OnMouseDown()
    {
        press = true;
    }
}
