/*
 * Flies one ladybug from its home to the tile of one of the three ladybug numbers and reacts when
 * that tile is drawn. Each frame, Target looks up randNums[count] from LadybugController and flags
 * that tile in the shared ladybugTile. Compare then looks for a flagged tile that eval.numbers
 * also has set and plays the wings animation, which raises the shared ladybug and bonus counts.
 * Move or ReturnHome steers the sprite, depending on the controller's fly flag. stopCount links
 * Target and Compare so that a catch is taken once per flight.
 */
using UnityEngine;
using System.Collections;

public class LadybugMovement : MonoBehaviour {
	public Animator anim;
	public SpriteRenderer sprite;

	[Header("Script Reference")]
	public LadybugController lbc;
	public EvaluateSelections eval;

	[Header("Target References")]
	public Transform target;
	public Transform[] tileTargets;
	public Transform home;

	/// <summary>
	/// count is the slot in the controller's randNums that this ladybug follows. stopCount 0 lets
	/// Target run each frame; 1 holds the current target after a catch until ReturnHome clears it.
	/// </summary>
	[Header("Other Variables")]
	public int count;
	public float speed;
	public int stopCount;
	
	void Start () {
		// Replaces any Inspector references with this object's own Animator and SpriteRenderer.
		anim = GetComponent<Animator>();
		sprite = GetComponent<SpriteRenderer>();
	}

	void Update () {
		// Target must run before Compare in the same frame, so a new target's flag is already set
		// when Compare checks it. Without stopCount, Target would set the flag again each frame,
		// and Compare would start WingsAnim once per frame for as long as the number stays drawn.
		if(stopCount == 0) {
			Target ();
		}
		Compare ();
		// While fly is false, the bug keeps heading home every frame.
		if(lbc.fly) {
			Move ();
		} else {
			ReturnHome();
		}
	}

	void Move () {
		sprite.enabled = true;
		anim.SetBool ("Fly", true);

		// Faces the target: atan2 gives the heading in degrees about z; for example, a target
		// straight above gives dir (0, 1) and 90°.
		Vector3 dir = target.transform.position - transform.position;
		float angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);

		// MoveTowards never overshoots. At speed 4 and 0.02 s frames, the bug covers 0.08 units a
		// frame and lands exactly on the target, which makes the equality test below reachable.
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, target.position, step);
		// Once there, dir is zero and Atan2(0, 0) is 0. Each frame the rotation is first reset to
		// 0° and then turned to 90°, which gives a fixed resting pose rather than a spin.
		if(transform.position == target.position) {
			transform.Rotate(0f, 0f, 90f);
			anim.SetBool ("Fly", false);
		}
	}

	void ReturnHome() {
		// The sprite is hidden at once, so the trip back is not seen. Clearing stopCount lets
		// Target choose again for the next flight, and stopping WingsAnim by name drops any
		// pending count rise.
		sprite.enabled = false;
		stopCount = 0;
		StopCoroutine ("WingsAnim");
		anim.SetBool ("Open", false);
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, home.position, step);


	}

	void Compare() {
		// The flags live in GlobalVar, so a flag set by any ladybug can be matched here; clearing
		// it means each match is acted on once.
		for(int loop = 0; loop < eval.numbers.Length; loop++) {
			if(eval.numbers[loop] && GlobalVar.ladybugTile[loop]) {
				GlobalVar.ladybugTile[loop] = false;
				StartCoroutine ("WingsAnim");
				stopCount = 1;


			}
		}
	}

	IEnumerator WingsAnim () {
		// The counts rise only after 0.5 s. If fly ends first, ReturnHome stops this coroutine and
		// neither count changes. ladybugCounter drives the icons in LadybugController, and
		// bonusCount is the value LadyBugResults checks for 2.
		yield return new WaitForSeconds (0.5f);
			GlobalVar.ladybugCounter ++;
			GlobalVar.bonusCount++;
			anim.SetBool("Open", true);
			yield return new WaitForSeconds (0.5f);
			anim.SetBool ("Open", false);
	}

	/// <summary>
	/// Maps BallValue.VALUE_n to tileTargets[n - 1] and ladybugTile[n - 1]; for example, VALUE_41
	/// gives tileTargets[40]. tileTargets needs all 80 tiles in value order. A value outside
	/// VALUE_1 to VALUE_80 leaves target and every flag unchanged.
	/// </summary>
	void Target () {
		// randNums must hold an entry at count from the first frame, since Target runs whenever
		// stopCount is 0, even while the ladybug sits at home. Only the first matching branch
		// runs, and flags set for an earlier target are not cleared here, so they stay set until
		// Compare matches them.
		if(lbc.randNums[count].value == BallValue.VALUE_1) {
			target = tileTargets [0];
			GlobalVar.ladybugTile[0] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_2) {
			target = tileTargets[1];
			GlobalVar.ladybugTile[1] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_3) {
			target = tileTargets[2];
			GlobalVar.ladybugTile[2] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_4) {
			target = tileTargets[3];
			GlobalVar.ladybugTile[3] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_5) {
			target = tileTargets[4];
			GlobalVar.ladybugTile[4] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_6) {
			target = tileTargets[5];
			GlobalVar.ladybugTile[5] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_7) {
			target = tileTargets[6];
			GlobalVar.ladybugTile[6] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_8) {
			target = tileTargets[7];
			GlobalVar.ladybugTile[7] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_9) {
			target = tileTargets[8];
			GlobalVar.ladybugTile[8] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_10) {
			target = tileTargets[9];
			GlobalVar.ladybugTile[9] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_11) {
			target = tileTargets[10];
			GlobalVar.ladybugTile[10] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_12) {
			target = tileTargets[11];
			GlobalVar.ladybugTile[11] = true;	
		} else if(lbc.randNums[count].value == BallValue.VALUE_13) {
			target = tileTargets[12];
			GlobalVar.ladybugTile[12] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_14) {
			target = tileTargets[13];
			GlobalVar.ladybugTile[13] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_15) {
			target = tileTargets[14];
			GlobalVar.ladybugTile[14] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_16) {
			target = tileTargets[15];
			GlobalVar.ladybugTile[15] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_17) {
			target = tileTargets[16];
			GlobalVar.ladybugTile[16] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_18) {
			target = tileTargets[17];
			GlobalVar.ladybugTile[17] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_19) {
			target = tileTargets[18];
			GlobalVar.ladybugTile[18] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_20) {
			target = tileTargets[19];
			GlobalVar.ladybugTile[19] = true;


		}else if(lbc.randNums[count].value == BallValue.VALUE_21) {
			target = tileTargets[20];
			GlobalVar.ladybugTile[20] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_22) {
			target = tileTargets[21];
			GlobalVar.ladybugTile[21] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_23) {
			target = tileTargets[22];
			GlobalVar.ladybugTile[22] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_24) {
			target = tileTargets[23];
			GlobalVar.ladybugTile[23] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_25) {
			target = tileTargets[24];
			GlobalVar.ladybugTile[24] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_26) {
			target = tileTargets[25];
			GlobalVar.ladybugTile[25] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_27) {
			target = tileTargets[26];
			GlobalVar.ladybugTile[26] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_28) {
			target = tileTargets[27];
			GlobalVar.ladybugTile[27] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_29) {
			target = tileTargets[28];
			GlobalVar.ladybugTile[28] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_30) {
			target = tileTargets[29];
			GlobalVar.ladybugTile[29] = true;
		}
		
		else if(lbc.randNums[count].value == BallValue.VALUE_31) {
			target = tileTargets[30];
			GlobalVar.ladybugTile[30] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_32) {
			target = tileTargets[31];
			GlobalVar.ladybugTile[31] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_33) {
			target = tileTargets[32];
			GlobalVar.ladybugTile[32] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_34) {
			target = tileTargets[33];
			GlobalVar.ladybugTile[33] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_35) {
			target = tileTargets[34];
			GlobalVar.ladybugTile[34] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_36) {
			target = tileTargets[35];
			GlobalVar.ladybugTile[35] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_37) {
			target = tileTargets[36];
			GlobalVar.ladybugTile[36] = true;	
		} else if(lbc.randNums[count].value == BallValue.VALUE_38) {
			target = tileTargets[37];
			GlobalVar.ladybugTile[37] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_39) {
			target = tileTargets[38];
			GlobalVar.ladybugTile[38] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_40) {
			target = tileTargets[39];
			GlobalVar.ladybugTile[39] = true;
		}else if(lbc.randNums[count].value == BallValue.VALUE_41) {
			target = tileTargets[40];
			GlobalVar.ladybugTile[40] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_42) {
			target = tileTargets[41];
			GlobalVar.ladybugTile[41] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_43) {
			target = tileTargets[42];
			GlobalVar.ladybugTile[42] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_44) {
			target = tileTargets[43];
			GlobalVar.ladybugTile[43] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_45) {
			target = tileTargets[44];
			GlobalVar.ladybugTile[44] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_46) {
			target = tileTargets[45];
			GlobalVar.ladybugTile[45] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_47) {
			target = tileTargets[46];
			GlobalVar.ladybugTile[46] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_48) {
			target = tileTargets[47];
			GlobalVar.ladybugTile[47] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_49) {
			target = tileTargets[48];
			GlobalVar.ladybugTile[48] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_50) {
			target = tileTargets[49];
			GlobalVar.ladybugTile[49] = true;
		
		} else if(lbc.randNums[count].value == BallValue.VALUE_51) {
			target = tileTargets[50];
			GlobalVar.ladybugTile[50] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_52) {
			target = tileTargets[51];
			GlobalVar.ladybugTile[51] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_53) {
			target = tileTargets[52];
			GlobalVar.ladybugTile[52] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_54) {
			target = tileTargets[53];
			GlobalVar.ladybugTile[53] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_55) {
			target = tileTargets[54];
			GlobalVar.ladybugTile[54] = true;	
		} else if(lbc.randNums[count].value == BallValue.VALUE_56) {
			target = tileTargets[55];
			GlobalVar.ladybugTile[55] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_57) {
			target = tileTargets[56];
			GlobalVar.ladybugTile[56] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_58) {
			target = tileTargets[57];
			GlobalVar.ladybugTile[57] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_59) {
			target = tileTargets[58];
			GlobalVar.ladybugTile[58] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_60) {
			target = tileTargets[59];
			GlobalVar.ladybugTile[59] = true;


		}else if(lbc.randNums[count].value == BallValue.VALUE_61) {
			target = tileTargets[60];
			GlobalVar.ladybugTile[60] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_62) {
			target = tileTargets[61];
			GlobalVar.ladybugTile[61] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_63) {
			target = tileTargets[62];
			GlobalVar.ladybugTile[62] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_64) {
			target = tileTargets[63];
			GlobalVar.ladybugTile[63] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_65) {
			target = tileTargets[64];
			GlobalVar.ladybugTile[64] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_66) {
			target = tileTargets[65];
			GlobalVar.ladybugTile[65] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_67) {
			target = tileTargets[66];
			GlobalVar.ladybugTile[66] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_68) {
			target = tileTargets[67];
			GlobalVar.ladybugTile[67] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_69) {
			target = tileTargets[68];
			GlobalVar.ladybugTile[68] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_70) {
			target = tileTargets[69];
			GlobalVar.ladybugTile[69] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_71) {
			target = tileTargets[70];
			GlobalVar.ladybugTile[70] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_72) {
			target = tileTargets[71];
			GlobalVar.ladybugTile[71] = true;	
		} else if(lbc.randNums[count].value == BallValue.VALUE_73) {
			target = tileTargets[72];
			GlobalVar.ladybugTile[72] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_74) {
			target = tileTargets[73];
			GlobalVar.ladybugTile[73] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_75) {
			target = tileTargets[74];
			GlobalVar.ladybugTile[74] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_76) {
			target = tileTargets[75];
			GlobalVar.ladybugTile[75] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_77) {
			target = tileTargets[76];
			GlobalVar.ladybugTile[76] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_78) {
			target = tileTargets[77];
			GlobalVar.ladybugTile[77] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_79) {
			target = tileTargets[78];
			GlobalVar.ladybugTile[78] = true;
		} else if(lbc.randNums[count].value == BallValue.VALUE_80) {
			// VALUE_80 is the last value, so tileTargets and ladybugTile both need at least 80
			// entries.
			target = tileTargets[79];
			GlobalVar.ladybugTile[79] = true;
		} 
	}
}
