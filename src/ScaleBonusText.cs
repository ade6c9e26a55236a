/*
 * Animates the bonus wheel in and out from BonusSpinController's flags, and both steps set forward
 * on the two Transition wings. Scale grows the wheel, waits, then shrinks it while moving it
 * toward home. Reset returns it to scale 0 at its start position with the wheel rotation cleared.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScaleBonusText : MonoBehaviour {
    public SpriteRenderer sRen;
    public Transition leftWing;
    public Transition rightWing;
    public BonusSpinController bonus;
    public Transform wheelHome;

    public float maxSize;
    public float growFactor;
    public float waitTime;
    public float speed;
    public Transform home;

    private void FixedUpdate()
    {
        // Scale clears startTransition on entry, so one copy starts per request.
        if(bonus.startTransition == true)
            StartCoroutine(Scale());

        // Reset clears finishTransition straight away too, so only one copy of it starts.
        if(bonus.finishTransition == true)
            StartCoroutine(Reset());
            
    }

    IEnumerator Reset()
    {
        bonus.finishTransition = false;
        sRen.sortingLayerName = "TopScreen";
        // The renderer drops to order -1 for the second before the reset, then goes back to 52.
        sRen.sortingOrder = -1;
        leftWing.forward = true;
        rightWing.forward = true;
        yield return new WaitForSeconds(1.0f);
        wheelHome.eulerAngles = new Vector3(0, 0, 0.0f);
        transform.localScale = new Vector3(0, 0, 1);
        transform.position = new Vector3(0, 0.574f, 0.0f);
        sRen.sortingLayerName = "TopScreen";
        sRen.sortingOrder = 52;
        
    }

    IEnumerator Scale()
    {
        bonus.startTransition = false;
        leftWing.forward = true;
        rightWing.forward = true;
        while (maxSize > transform.localScale.x)
        {
            transform.localScale += new Vector3(1, 1, 1) * Time.deltaTime * growFactor;
            yield return null;
        }
        // The scale is capped at 1 whatever maxSize is, and the loop may pass maxSize by one step.
        // With growFactor 2, growing from 0 to 1 takes about 0.5 s.
        if (transform.localScale.x > 1.0f) transform.localScale = new Vector3(1.0f, 1.0f ,1);
        yield return new WaitForSeconds(waitTime);
        sRen.sortingLayerName = "Bonus";
        sRen.sortingOrder = 52;
        while (0.35 < transform.localScale.x)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, home.position, step);
            transform.localScale -= new Vector3(1, 1, 1) * Time.deltaTime * growFactor;
            yield return null;
        }
        // Shrinking stops at 0.35, and the scale is then snapped to exactly that.
        if(transform.localScale.x < 0.35) transform.localScale = new Vector3(.35f, .35f, 1);
    }
    

}
