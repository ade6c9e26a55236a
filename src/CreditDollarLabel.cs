using UnityEngine;

/// <summary>
/// Rolls the shown credit from counter toward total. countComplete is raised for one second when
/// the roll ends.
/// </summary>
public class CreditDollarLabel : MonoBehaviour {
	public FeverGame fever;
	private TextMesh creditText;

	public static float counter;
	public static float total;
	public static bool countComplete;
	
	// Use this for initialization
	void Start () {
		creditText = GetComponent<TextMesh>();
		MainGame.CreditUpdated += CreditUpdated;

		if (!GlobalVar.bonus) {
			counter = 100f;
		}
		countComplete = false;
	}
	
	void Update () {
		//add win from iris
		if (GlobalVar.wonIris) {
			total += IrisMeter.startingVal;
			GlobalVar.wonIris = false;
		}
		
		//add win from daisy
		if (GlobalVar.wonDaisy) {
			total += DaisyMeter.startingVal;
			GlobalVar.wonDaisy = false;
		}
		
		//credit add
		if (GlobalVar.addCredits) {
			total += CreditMeter.total;
			GlobalVar.addCredits = false;
		}

		// Like the wheel bonus below, the fever total waits for a coin fall to end.
		if (GlobalVar.feverTotal > 0 && MainGame.the.gameState != MainGame.STATE_BONUS) {
			MainGame.the.ChangeCredit(GlobalVar.feverWin);
			fever.gameState = FeverGame.STATE_FINISHED;
			GlobalVar.feverTotal = 0;
			GlobalVar.quickAdd = true;
		}

		// ChangeCredit takes the bonus only while idle or showing results, so it waits for the
		// coin fall to end.
		if (GlobalVar.addBonusTotal && MainGame.the.gameState != MainGame.STATE_BONUS) {
			MainGame.the.ChangeCredit(GlobalVar.bonusTotal);
			GlobalVar.bonusTotal = 0;
			GlobalVar.addBonusTotal = false;
		}


		if (GlobalVar.bonusSpin) {
			creditText.text = counter.ToString ("$#.00");
		}
		else if (counter < total && !GlobalVar.quickAdd && !GlobalVar.bonusSpin) {
				// Below 99% of total the count climbs 150 per second, then 2 per second. For
				// example, 0 to 1000 takes about 6.6 s and then 5 s more.
				if (counter < total * 0.99) {
					counter += Time.deltaTime * 150f;
				} else if (counter >= total * 0.99 && counter < total) {
						counter += Time.deltaTime * 2f;
				} else {
						counter += Time.deltaTime / 2;
				}
		}
		else if (counter < total && GlobalVar.quickAdd && !GlobalVar.bonusSpin) {
			countComplete = true;
			Invoke ("ResetComplete", 1f);
			counter = total;
			GlobalVar.quickAdd = false;
		}
		// A frame step can pass total, so the count is clamped to it and completion is flagged.
		if (counter > total) {
			countComplete = true;
			Invoke ("ResetComplete", 1f);
			counter = total;
		}
		creditText.text = counter.ToString ("$#.00");
	}
	
	void CreditUpdated (float newValue) {
		// Credit updates during a bonus spin are ignored, so total keeps its value from before the
		// spin.
		if (!GlobalVar.bonusSpin) {
			total = newValue;
		}
	}

	void OnDestroy () {
		MainGame.CreditUpdated -= CreditUpdated;
	}

	void ResetComplete () {
			countComplete = false;
	}
}
