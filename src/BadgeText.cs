using UnityEngine;

public class BadgeText : MonoBehaviour {

	// Use this for initialization
	public TextMesh text;
	void Start () {
		text = this.GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Format "#" drops decimals and shows empty text for zero.
		text.text = GlobalVar.badgeMulti.ToString ("#");
	}

}
