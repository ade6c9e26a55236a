/*
 * Keeps the denomination in step with GlobalVar.denomValue. Each fixed step it caps the player's
 * bet at the denomination times the max bet, maps denomValue 1 to 10 to an amount from one cent to
 * ten dollars, resets the denomination menu when the destroy flag is set, and shows the matching
 * button sprite. Start assigns the amounts in code, overriding values set in the inspector.
 */
using UnityEngine;

public class DenomController : MonoBehaviour 
{
	public DenomMenuButton denomMenu;
	public Sprite[] denomSprites;
	public SpriteRenderer sprite;

	public float oneCent, twoCents, fiveCents, tenCents;
	public float twentyFiveCents, fiftyCents;
	public float oneDollar, twoDollars, fiveDollars, tenDollars;
	public static float maxDenomBet;

	public void Start () {

		oneCent = .01f;
		twoCents = .02f;
		fiveCents = .05f;
		tenCents = .10f;

		twentyFiveCents = .25f;
		fiftyCents = .50f;

		oneDollar = 1.00f;
		twoDollars = 2.00f;
		fiveDollars = 5.00f;
		tenDollars = 10.00f;
		
	}
	
	public void FixedUpdate () {

		// The cap uses the denomination from before DenomFlyOut runs, so a change shows up in the
		// cap on the next fixed step. For example, 0.25 times a max bet of 10 caps playerBet at
		// 2.5.
		maxDenomBet = GlobalVar.curDenom * MainGame.maxBet;

		if (MainGame.playerBet > maxDenomBet) {
			MainGame.playerBet = maxDenomBet;
		}

		DenomFlyOut();

		DenomButtonImage();
	}

	public void DenomButtonImage () {
		// Exact float comparison works because curDenom is assigned from these same fields; any
		// other value leaves the sprite unchanged.
		if (GlobalVar.curDenom == oneCent) {
			sprite.sprite = denomSprites[0];
		}
		else if (GlobalVar.curDenom == twoCents) {
			sprite.sprite = denomSprites[1];
		}
		else if (GlobalVar.curDenom == fiveCents) {
			sprite.sprite = denomSprites[2];
		}
		else if (GlobalVar.curDenom == tenCents) {
			sprite.sprite = denomSprites[3];
		}
		else if (GlobalVar.curDenom == twentyFiveCents) {
			sprite.sprite = denomSprites[4];
		}
		else if (GlobalVar.curDenom == fiftyCents) {
			sprite.sprite = denomSprites[5];
		}
		else if (GlobalVar.curDenom == oneDollar) {
			sprite.sprite = denomSprites[6];
		}
		else if (GlobalVar.curDenom == twoDollars) {
			sprite.sprite = denomSprites[7];
		}
		else if (GlobalVar.curDenom == fiveDollars) {
			sprite.sprite = denomSprites[8];
		}
		else if (GlobalVar.curDenom == tenDollars) {
			sprite.sprite = denomSprites[9];
		}

	}

	public void DenomFlyOut () {

		switch (GlobalVar.denomValue) {

        // 0, and any value outside 1 to 10, keeps the current denomination.
        case 0:
            break;

        case 1:
            GlobalVar.curDenom = oneCent;
            break;

        case 2:
            GlobalVar.curDenom = twoCents;
            break;

        case 3:
            GlobalVar.curDenom = fiveCents;
            break;

        case 4:
            GlobalVar.curDenom = tenCents;
            break;

        case 5:
            GlobalVar.curDenom = twentyFiveCents;
            break;

        case 6:
            GlobalVar.curDenom = fiftyCents;
            break;

        case 7:
            GlobalVar.curDenom = oneDollar;
            break;

        case 8:
            GlobalVar.curDenom = twoDollars;
            break;

        case 9:
            GlobalVar.curDenom = fiveDollars;
            break;

        case 10:
            GlobalVar.curDenom = tenDollars;
            break;

        }
		
        // The flag is consumed here, and the game returns to idle.
        if (GlobalVar.destroy) {
            denomMenu.amtOfDenomChipGroups=1;

            denomMenu.ready=false;

            GlobalVar.destroy=false;

			MainGame.the.gameState = MainGame.STATE_IDLE;
        }
    }

}
