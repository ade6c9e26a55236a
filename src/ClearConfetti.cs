/*
 * Destroys this confetti piece once GlobalVar.clear is raised.
 */
using UnityEngine;

public class ClearConfetti : MonoBehaviour {
	void Update () {
		if (GlobalVar.clear) {
			Destroy (gameObject);
		}
	}
}
