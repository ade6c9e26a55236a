/*
 * Shows GlobalVar.selectCounter on this object's TextMesh every frame, as a whole number.
 */
using UnityEngine;

public class MarkedLabel : MonoBehaviour {
	private TextMesh markedText;
	
	// Use this for initialization
	void Start () {
		markedText = GetComponent<TextMesh>();
	}
	
	void Update () {
		markedText.text = GlobalVar.selectCounter.ToString("#0");
	}
}
