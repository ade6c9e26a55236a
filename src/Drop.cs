using UnityEngine;

//Animates pressing down our added chip on top of our force field to add more balls
public class Drop : MonoBehaviour
{
	//values to adjust moment of the chip
	public Transform target;
	public Transform target2;
	public float speed;

	/// <summary>
	/// 0 means idle, 1 moves down to target, and 2 moves back to target2. Clicks past 2 leave the
	/// chip still until a Reset trigger sets it to 0.
	/// </summary>
	public int counter = 0; //to check which way are chip topper will move as we press it
	/// <summary>
	/// Static, so every Drop instance writes the same flag.
	/// </summary>
	public static bool topperDown = false; //to evaluate if we are in active state
	
	public BoxCollider2D buttonCollider; //collider reference
	/// <summary>
	/// Awake never assigns this, so it must be set in the inspector.
	/// </summary>
	public BoxCollider2D buttonCollider2;

	public void Awake()
	{
		// Replaces any inspector value with the collider on this object.
		buttonCollider = gameObject.GetComponent<BoxCollider2D>(); //get reference to our collider
	}

	//updates every frame to check upon our current state
    void Update()
    {
		if(counter == 1) //if pressed on the chip, move it to targeted gameobject target, a new state will then arise
		{
			// speed is in units per second. MoveTowards stops exactly at the target without
			// overshooting.
			float step = speed * Time.deltaTime; //smoothness
			transform.position = Vector3.MoveTowards(transform.position, target.position, step); //moves to target
			// Stays true for as long as counter is 1, even after the chip has arrived.
			topperDown = true; //we are now pressing the chip
		}


		if(counter == 2) //if pressed to again, move it back to the targeted gameobject target 2, the original state
		{
			float step2 = speed * Time.deltaTime; //smoothness
			transform.position = Vector3.MoveTowards(transform.position, target2.position, step2); //moves to target
			topperDown = false; //we are not in active state again
		}

		//disables or enables ability to interact with any chip map at any given time

		if(MainGame.the.gameState == MainGame.STATE_DENOM_SELECT) //if game is in denom state, deactivate chip colliders
		{
			// With its colliders off, OnMouseDown cannot fire, so the chip ignores presses during
			// denom select.
			buttonCollider.enabled = false;
			buttonCollider2.enabled = false;
		}

		else
		{
			buttonCollider.enabled = true;
			buttonCollider2.enabled = true;
		}

    }

    void OnMouseDown()
    {
        // Not capped, so extra presses push counter past 2.
        counter = counter + 1; //if chip gets pressed, change the state of the chip pressing
    }

	void OnTriggerEnter2D(Collider2D other)
    {
        // Matched by object name rather than tag, so renaming that object stops the reset.
        if(other.gameObject.name == "Reset") //if it collides with the reset box, reset the chip to its original state
        {
            counter = 0;
        }

    }
}
