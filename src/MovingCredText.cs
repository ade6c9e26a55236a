using UnityEngine;
using UnityEngine.UI;

public class MovingCredText : MonoBehaviour {

	// Use this for initialization

	public TextMesh text;
	public float total;
	void Start () {
		text = this.GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	 void Update () {
		// A win of 0.25 displays as 25; zero displays blank.
		total = MainGame.currentWin * 100f ;		
		text.text = total.ToString ("#");	

	}
	void OnTriggerEnter2D(Collider2D col)
	{
		// Matched by exact object name only.
		if (col.gameObject.name == "DeleteMoving")
			Destroy (this.gameObject);
	}


}
