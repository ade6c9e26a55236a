/*
 * Flies this object between three targets. Every number seconds it picks one at random, faces it
 * and moves toward it at speed. On arrival it turns a quarter and stops the Fly animation.
 */
using UnityEngine;

public class TopperLadybug : MonoBehaviour
{
	private Animator anim;
	public Transform currentTarget;
	public Transform targetOne;
	public Transform targetTwo;
	public Transform targetThree;
	
	public float speed;
	public float timer;
	public int randNumb;
	public float number;
	
	void Start()
	{
		anim = GetComponent<Animator>();
		randNumb = 1;
		timer = number;
	
	}
	
	void Update()
    {
        if(timer >= 0)
        {
            timer -= Time.deltaTime;
        }
		
		if(timer <= 0)
		{
			timer = number;
			// The int overload excludes the upper bound, so this yields 1, 2 or 3, one per case.
			randNumb = Random.Range(1,4);
		}
		
		switch(randNumb)
        {
			case 1:
				currentTarget = targetOne;
				break;
			case 2:
				currentTarget = targetTwo;
				break;
			case 3:
				currentTarget = targetThree;
				break;
        }
		Move();
    }
	
	private void Move()
	{
		anim.SetBool("Fly", true);
		
		Vector3 vectorToTarget = currentTarget.transform.position - transform.position;
		float angle = Mathf.Atan2(vectorToTarget.y, vectorToTarget.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
		
		float step = speed * Time.deltaTime; //smoothness
        transform.position = Vector3.MoveTowards(transform.position, currentTarget.position, step); //moves to target

        if(transform.position == currentTarget.position)
        {
        	// At the target the direction vector is zero and Atan2 gives 0, so while it waits
        	// there the object rests at 90 degrees each frame.
        	transform.Rotate(0f,0f,90f);
        	anim.SetBool("Fly", false);
        }
	}
}
