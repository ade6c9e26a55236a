/*
 * Swings one wing. When forward is set, it rotates the object each frame until trans reaches zero
 * rotation, snaps it to 0, and turns backward on after a second. The backward step rotates for one
 * frame, then Reset snaps the wing to 90 degrees (right) or -90 (left) after 0.8 s. ScaleBonusText
 * sets forward to start a cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Transition : MonoBehaviour {
    public float speed;
    public float speed1;
    public float speed2;
    public Transform trans;

    public bool leftWing;
    public bool rightWing;

    public bool forward;
    public bool backward;
    // Use this for initialization
    void Start () {
        forward = false;
        backward = false;
    }

    // Update is called once per frame
    void Update () {
        
        if(forward == true)
        {
            speed = speed1;
            transform.Rotate(new Vector3(0, 0, 1) * Time.deltaTime * speed);
            // A right wing rests at 90 and stops once the quaternion z drops to 0 or below. A left
            // wing rests at -90 and stops at 0 or above. So speed1's sign must turn each wing
            // toward zero.
            if (trans.rotation.z <= 0 && rightWing == true)
            {
                speed = 0.0f;
                forward = false;
                trans.eulerAngles = new Vector3(0, 0, 0);
                StartCoroutine(AnimateWings());
            }
            if (trans.rotation.z >= 0 && leftWing == true)
            {
                speed = 0.0f;
                forward = false;
                trans.eulerAngles = new Vector3(0, 0, 0);
                StartCoroutine(AnimateWings());
            }
        }
        if(backward == true)
        {
            speed = speed2;
            transform.Rotate(new Vector3(0, 0, 1) * Time.deltaTime * speed);
            if (trans.rotation.z >= 90 && rightWing == true)
            {
                speed = 0.0f;
                trans.eulerAngles = new Vector3(0, 0, 90);
            }
            if (trans.rotation.z <= -90 && leftWing == true)
            {
                speed = 0.0f;
                trans.eulerAngles = new Vector3(0, 0, -90);
            }
            // backward is cleared after one frame, so the wing turns only slightly before Reset
            // sets the rest pose.
            backward = false;
            StartCoroutine(Reset());
        }

    }

    IEnumerator AnimateWings()
    {
        yield return new WaitForSeconds(1.0f);
        forward = false;
        backward = true;
    }

    IEnumerator Reset()
    {
        yield return new WaitForSeconds(0.8f);
        if(rightWing == true)
        {
            trans.eulerAngles = new Vector3(0, 0, 90);
        }
        if (leftWing == true)
        {
            trans.eulerAngles = new Vector3(0, 0, -90);
        }
    }
}
