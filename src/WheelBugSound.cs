/*
 * Plays SoundsManager's shared pow sound each time Sound is called.
 */
using UnityEngine;

public class WheelBugSound : MonoBehaviour {
    public void Sound()
    {
        SoundsManager.the.pow.Play();
    }
}
