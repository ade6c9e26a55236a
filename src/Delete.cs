/*
 * Destroys this object on touching a "Delete"-tagged trigger, and destroys touching
 * "Confetti"-tagged objects.
 */
using UnityEngine;

public class Delete : MonoBehaviour
{

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Delete")
		{
			Destroy(gameObject);
		}
		if(other.gameObject.tag == "Confetti")
		{
			Destroy(other.gameObject);
		}
	}
}
