/*
 * One clickable keno number tile. A click marks or unmarks its number in GlobalVar.selectNumbers
 * and in the shared selectCounter. The four Color methods, called from elsewhere, set how the tile
 * looks. Update polls global flags each frame to clear the mark, and it allows clicks only in the
 * idle, show-results or bonus-spin states. KenoBallData holds one ball's sprite, value and dealt
 * flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KenoBallData {
	public Sprite sprite;
	public BallValue value;
	public bool dealt;

	public KenoBallData(){}

	/// <summary>
	/// Copies value and sprite only; dealt keeps whatever this object already had.
	/// </summary>
	public void CopyInfoFrom(KenoBallData other) {
		value = other.value;
		sprite = other.sprite;
	}
}

public class KenoTile : MonoBehaviour {
	public BallDraw draw;
	public EvaluateSelections eval;

	protected BoxCollider2D buttonCollider;

	[Header("Keno Tile Sprites")]
	public SpriteRenderer tile;
	public SpriteRenderer border;

	[Header("Created Colors")]
	public Color purple;
	public Color lightPurple;
	public Color darkPurple;
	public Color orange;

	[Header("Keno Tile Number")]
	public TextMesh number;

	[Header("Variables")]
	public bool select;
	public int counter;
	public bool hit;

	public void Awake () {
		buttonCollider = gameObject.GetComponent<BoxCollider2D>();
	}

	/// <summary>
	/// These Color32 values replace whatever was set for the four colors in the Inspector.
	/// </summary>
	void Start () {
		purple = new Color32(112, 84, 166, 255);
		lightPurple = new Color32(203, 175, 223, 255);
		darkPurple = new Color32(77, 57, 112, 255);
		orange = new Color32(255, 130, 46, 255);
	}

	void Update () {
		if(GlobalVar.selectCounter < 0) {
			GlobalVar.selectCounter = 0;
		}
		
		// Re-arms hit each frame while playAgain is set, so the next ColorRed counts this tile
		// once.
		if(draw.playAgain) {
			hit = true;
			GlobalVar.hitCount = 0;
		}

		if(GlobalVar.resetSelectCounter) {
			ColorIdlePurple ();
			select = false;
		}

		if (MainGame.the.gameState == MainGame.STATE_IDLE || MainGame.the.gameState == MainGame.STATE_SHOW_RESULTS 
			|| GlobalVar.bonusSpin) {
			buttonCollider.enabled = true;
		} else {
			buttonCollider.enabled = false;
		}
	}

	void OnMouseDown() {
		eval.ResetBalls ();
		GlobalVar.displayBadge = false;

		// select changes only 0.1 s later, through Invoke, so the second check below still sees
		// the value from before the click, and one click takes one branch. A counter from 0 to 9
		// still allows a tenth mark.
		if(GlobalVar.selectCounter >= 0 && GlobalVar.selectCounter <= 9 && select == false) {
			SoundsManager.the.tileOn.Play ();
			ColorYellow ();
			Invoke ("SelectToggleOn", 0.1f);
			GlobalVar.selectNumbers [counter] = true;
		} if(select == true) {
			SoundsManager.the.tileOff.Play ();
			ColorIdlePurple ();
			Invoke ("SelectToggleOff", 0.1f);
			GlobalVar.selectNumbers[counter] = false;
		}
	}

	void SelectToggleOn() {
		select = true;
		GlobalVar.selectCounter++;
	}
	
	void SelectToggleOff () {
		select = false;
		GlobalVar.selectCounter--;
	}

	public void ColorIdlePurple() {
		tile.color = purple;
		border.color = Color.white;
		number.color = Color.white;
		StopCoroutine ("HitAnim");
	}

	public void ColorYellow() {
		tile.color = Color.yellow;
		border.color = Color.red;
		number.color = Color.red;
		StopCoroutine ("HitAnim");
	}

	public void ColorRed() {
		// hit lets each tile add to hitCount at most once, until playAgain sets it again.
		if(hit) {
			GlobalVar.hitCount++;
			hit = false;
		}
		tile.color = Color.red;
		StartCoroutine ("HitAnim", 1);
		number.color = Color.yellow;
	}

	public void ColorHitPurple() {
		tile.color = lightPurple;
		border.color = Color.white;
		number.color = darkPurple;
		StopCoroutine ("HitAnim");
	}

	/// <summary>
	/// Raising numTimes on each pass keeps the border cycling yellow, orange, red every 0.1 s until
	/// another Color method stops the coroutine by name.
	/// </summary>
	IEnumerator HitAnim(int numTimes) {
		for(int loop = 0; loop < numTimes; loop++) {
			border.color = Color.yellow;
			yield return new WaitForSeconds(0.1f);
			border.color = orange;
			yield return new WaitForSeconds(0.1f);
			border.color = Color.red;
			numTimes = numTimes + 1;
		}
	}
}
