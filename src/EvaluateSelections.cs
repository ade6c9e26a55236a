/*
 * Shows the keno board's state each frame. It first tints each number tile by whether the player
 * picked it. Then, while two shared flags in GlobalVar are clear, it walks the drawn balls in
 * draw.ballDraw and marks each drawn number in numbers. Each drawn ball's sprite becomes red if
 * the number was picked and purple if not. When draw.startTiles is set, the tiles of drawn numbers
 * also get a second color call after the selection pass in the same frame. ResetBalls sets
 * GlobalVar.resetBalls, which stops Update from calling Evaluate, and turns every ball sprite
 * purple. Numbers 1 to 80 map to index 0 to 79 in every array Evaluate touches, so number 37 uses
 * slot 36 throughout.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no game state of its own apart from numbers. Picks come from GlobalVar.selectNumbers, and
/// the drawn balls, ball images and startTiles switch come from the BallDraw reference. Its work is
/// reading that shared state, painting sprites and tiles from it, and setting GlobalVar.resetBalls.
/// </summary>
public class EvaluateSelections : MonoBehaviour
{
	[Header ("Script Reference")]
	public BallDraw draw;

	[Header ("Ball Draw Numbers")]
	public bool[] numbers;

	[Header ("Reference to Keno Tiles")]
	public KenoTile[] kenoTile;

	[Header ("Keno Ball Sprites")]
	public Sprite[] redKenoBalls;
	/// <summary>
	/// Used on two paths: Evaluate uses it for drawn numbers the player did not pick, and
	/// ResetBalls copies it onto every ball. It therefore needs at least as many entries as
	/// draw.kenoBallLibrary, and ball k gets entry k on both paths.
	/// </summary>
	public Sprite[] purpleKenoBalls;

	/// <summary>
	/// Clearing the flag here lets Update reach Evaluate from the first frame, as long as
	/// GlobalVar.resetSelectCounter is also false. Within this class only Start clears the flag,
	/// while ResetBalls sets it.
	/// </summary>
	void Start ()
	{
		//Reset balls boolean is false at start of game
		GlobalVar.resetBalls = false;
	}

	/// <summary>
	/// Runs each frame while the component is enabled, in two passes whose order matters. The
	/// selection pass calls ColorYellow or ColorIdlePurple on every tile first; only then may
	/// Evaluate call ColorRed or ColorHitPurple on drawn tiles. As a result, for a drawn tile with
	/// startTiles set, the draw-color call is the last color call it gets in the frame.
	/// </summary>
	void Update ()
	{
		//Checks player selection
		//Sets tiles color depending on selection status
		for(int i = 0; i < kenoTile.Length; i++)
		{
			// Tile i and selectNumbers[i] refer to the same number, i+1. With 80 tiles, tile 0 is
			// number 1 and tile 79 is number 80.
			if (GlobalVar.selectNumbers [i] == true)
			{
				// Picked tiles get this call every frame, so a change to GlobalVar.selectNumbers
				// made anywhere shows on the next frame without any call into this class.
				kenoTile[i].ColorYellow ();
			}
			else
			{
				// This is the only color call an unpicked tile gets in a frame in which Evaluate
				// does not recolor it, for example while GlobalVar.resetBalls is set or when its
				// number was not drawn.
				kenoTile[i].ColorIdlePurple ();
			}
		}
	
		//When balls aren't reading
		//Read balls
		if(GlobalVar.resetSelectCounter == false && GlobalVar.resetBalls == false)
		{
			// With both flags false, Evaluate runs every frame and repeats the same sprite writes,
			// keeping balls in step with changing picks. When either flag is true, ball sprites
			// keep their last assignment and tiles get only the selection colors.
			Evaluate ();
		}
	}

	/// <summary>
	/// Sets the flag before painting so that Update skips Evaluate from the next frame on. Without
	/// it, the next Evaluate would turn drawn, picked balls back to red right after this purple
	/// pass.
	/// </summary>
	public void ResetBalls()
	{
		//Reset boolean is true
		//Change all balls to purple
		GlobalVar.resetBalls = true;

		// Walks the ball images by their own count rather than a fixed 80, and reads
		// purpleKenoBalls with the same index, so ball k gets purple sprite k whether or not its
		// number was drawn.
		for(int i = 0; i < draw.kenoBallLibrary.Length; i++)
		{	
			// Also overwrites red sprites from earlier passes, so after this loop a drawn, picked
			// ball shows the same purple image as an undrawn one.
			draw.kenoBallLibrary [i].sprite = purpleKenoBalls [i];
		}
	}

	/// <summary>
	/// Maps each drawn ball to its slot k (value minus one). For that slot it marks numbers[k],
	/// picks the red or purple ball sprite by GlobalVar.selectNumbers[k], and, when draw.startTiles
	/// is true, calls ColorRed or ColorHitPurple on kenoTile[k]. Slots with no drawn ball are not
	/// touched, so their sprites keep whatever was set last. Example: a ballDraw holding VALUE_7
	/// and VALUE_30 with only 30 picked sets numbers[6] and numbers[29]. kenoBallLibrary[6] gets
	/// purpleKenoBalls[6], and kenoBallLibrary[29] gets redKenoBalls[29].
	/// </summary>
	public void Evaluate()
	{
		//Array starts with 0, so set every bool value to false
		numbers = new bool [80];

		// Each entry of draw.ballDraw is handled on its own, and only its value matters, not its
		// position. An empty ballDraw leaves numbers all false and makes Evaluate change no sprite
		// or tile.
		for(int i = 0; i < draw.ballDraw.Length; i++)
		{
			//Ball 1 check
			if (draw.ballDraw [i].value == BallValue.VALUE_1)
			{
				//All numbers are represented in an array, set array value for 1 to true
				numbers [0] = true;

				//Checks if number 1 is also selected by player, then change color
				if (GlobalVar.selectNumbers [0] == true)
				{
					// Red is the hit case, where the number is both drawn and picked. For example,
					// a pick of 1 with VALUE_1 in the draw puts redKenoBalls[0] on
					// kenoBallLibrary[0].
					draw.kenoBallLibrary [0].sprite = redKenoBalls [0];
				
					// With startTiles false, only the ball sprite changes, and the tile's last
					// color call this frame stays the ColorYellow from Update's selection pass.
					if(draw.startTiles == true)
					{
						// Made after Update's ColorYellow for the same tile in this frame, so a
						// picked, drawn number ends the frame with ColorRed as its last color
						// call.
						kenoTile [0].ColorRed ();
					}
				}
				//If number is not selected by player, change color to purple
				else if (GlobalVar.selectNumbers [0] == false)
				{
					// A drawn number the player did not pick gets the same purple sprite that
					// ResetBalls uses, so its ball image matches a reset ball. The difference
					// shows only through the tile call below.
					draw.kenoBallLibrary [0].sprite = purpleKenoBalls [0];

					if(draw.startTiles == true)
					{
						// A different call from the ColorIdlePurple that Update makes. Drawn but
						// unpicked tiles get their own color call, separate from tiles that were
						// neither drawn nor picked.
						kenoTile [0].ColorHitPurple ();
					}
				}
			}

			//2
			else if (draw.ballDraw [i].value == BallValue.VALUE_2)
			{
				// Same pattern as the number 1 block, shifted to slot 1: VALUE_2 marks numbers[1]
				// and uses entry 1 of each array. Each later block moves the slot up by one.
				numbers [1] = true;

				// Since selectNumbers holds bools, the else-if below is the complement of this
				// test, so exactly one of the two branches runs for each drawn number.
				if (GlobalVar.selectNumbers [1] == true)
				{
					draw.kenoBallLibrary [1].sprite = redKenoBalls [1];

					if(draw.startTiles == true)
					{
						kenoTile [1].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [1] == false)
				{
					// If the player unpicks 2 after it was drawn, the next Evaluate takes this
					// branch and swaps kenoBallLibrary[1] from red to purple, because the sprite
					// is chosen anew on every pass.
					draw.kenoBallLibrary [1].sprite = purpleKenoBalls [1];

					if(draw.startTiles == true)
					{
						kenoTile [1].ColorHitPurple ();
					}
				}
			}
			//3
			else if (draw.ballDraw [i].value == BallValue.VALUE_3)
			{
				// Duplicates are harmless. If ballDraw held VALUE_3 twice, this block would run
				// twice and write the same true value, sprite and tile call both times.
				numbers [2] = true;

				if (GlobalVar.selectNumbers [2] == true)
				{
					draw.kenoBallLibrary [2].sprite = redKenoBalls [2];

					if(draw.startTiles == true)
					{
						kenoTile [2].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [2] == false)
				{
					draw.kenoBallLibrary [2].sprite = purpleKenoBalls [2];

					if(draw.startTiles == true)
					{
						kenoTile [2].ColorHitPurple ();
					}
				}
			}
			//4
			else if (draw.ballDraw [i].value == BallValue.VALUE_4)
			{
				// Nothing in the loop sets an entry of numbers back to false, which is why
				// Evaluate starts from a fresh all-false array. Reusing the old one would keep 4
				// marked after it left the draw.
				numbers [3] = true;

				if (GlobalVar.selectNumbers [3] == true)
				{
					draw.kenoBallLibrary [3].sprite = redKenoBalls [3];

					if(draw.startTiles == true)
					{
						kenoTile [3].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [3] == false)
				{
					draw.kenoBallLibrary [3].sprite = purpleKenoBalls [3];

					if(draw.startTiles == true)
					{
						kenoTile [3].ColorHitPurple ();
					}
				}
			}
			//5
			else if (draw.ballDraw [i].value == BallValue.VALUE_5)
			{
				// Branches are tried in order from 1 upward and stop at the first match. A ball
				// valued 5 is compared five times before reaching here, and a ball valued 80 is
				// compared eighty times.
				numbers [4] = true;

				if (GlobalVar.selectNumbers [4] == true)
				{
					draw.kenoBallLibrary [4].sprite = redKenoBalls [4];

					if(draw.startTiles == true)
					{
						kenoTile [4].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [4] == false)
				{
					draw.kenoBallLibrary [4].sprite = purpleKenoBalls [4];

					if(draw.startTiles == true)
					{
						kenoTile [4].ColorHitPurple ();
					}
				}
			}
			//6
			else if (draw.ballDraw [i].value == BallValue.VALUE_6)
			{
				// A value other than VALUE_1 to VALUE_80 matches none of these branches and is
				// passed over, leaving numbers and all sprites and tiles as they were for that
				// ball.
				numbers [5] = true;

				if (GlobalVar.selectNumbers [5] == true)
				{
					draw.kenoBallLibrary [5].sprite = redKenoBalls [5];

					if(draw.startTiles == true)
					{
						kenoTile [5].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [5] == false)
				{
					draw.kenoBallLibrary [5].sprite = purpleKenoBalls [5];

					if(draw.startTiles == true)
					{
						kenoTile [5].ColorHitPurple ();
					}
				}
			}
			//7
			else if (draw.ballDraw [i].value == BallValue.VALUE_7)
			{
				// numbers[6] ends true for 7 whether or not 7 was picked. The pick only chooses
				// between the red and purple branches below.
				numbers [6] = true;

				if (GlobalVar.selectNumbers [6] == true)
				{
					draw.kenoBallLibrary [6].sprite = redKenoBalls [6];

					if(draw.startTiles == true)
					{
						kenoTile [6].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [6] == false)
				{
					draw.kenoBallLibrary [6].sprite = purpleKenoBalls [6];

					if(draw.startTiles == true)
					{
						kenoTile [6].ColorHitPurple ();
					}
				}
			}
			//8
			else if (draw.ballDraw [i].value == BallValue.VALUE_8)
			{
				// After a pass, the count of true entries in numbers equals the count of distinct
				// matched values drawn. For example, draws of 8, 8 and 20 give two true entries,
				// in slots 7 and 19.
				numbers [7] = true;

				if (GlobalVar.selectNumbers [7] == true)
				{
					draw.kenoBallLibrary [7].sprite = redKenoBalls [7];

					if(draw.startTiles == true)
					{
						kenoTile [7].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [7] == false)
				{
					draw.kenoBallLibrary [7].sprite = purpleKenoBalls [7];

					if(draw.startTiles == true)
					{
						kenoTile [7].ColorHitPurple ();
					}
				}
			}
			//9
			else if (draw.ballDraw [i].value == BallValue.VALUE_9)
			{
				numbers [8] = true;

				if (GlobalVar.selectNumbers [8] == true)
				{
					draw.kenoBallLibrary [8].sprite = redKenoBalls [8];

					if(draw.startTiles == true)
					{
						kenoTile [8].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [8] == false)
				{
					draw.kenoBallLibrary [8].sprite = purpleKenoBalls [8];

					if(draw.startTiles == true)
					{
						kenoTile [8].ColorHitPurple ();
					}
				}
			}
			//10
			else if (draw.ballDraw [i].value == BallValue.VALUE_10)
			{
				// Number 10 uses slot 9 in numbers, GlobalVar.selectNumbers, kenoBallLibrary, both
				// sprite arrays and kenoTile. Shifting any one of these by one would pair ball 10
				// with another number's pick, image or tile.
				numbers [9] = true;

				if (GlobalVar.selectNumbers [9] == true)
				{
					draw.kenoBallLibrary [9].sprite = redKenoBalls [9];

					if(draw.startTiles == true)
					{
						kenoTile [9].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [9] == false)
				{
					draw.kenoBallLibrary [9].sprite = purpleKenoBalls [9];

					if(draw.startTiles == true)
					{
						kenoTile [9].ColorHitPurple ();
					}
				}
			}
			//11
			else if (draw.ballDraw [i].value == BallValue.VALUE_11)
			{
				numbers [10] = true;

				if (GlobalVar.selectNumbers [10] == true)
				{
					draw.kenoBallLibrary [10].sprite = redKenoBalls [10];

					if(draw.startTiles == true)
					{
						kenoTile [10].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [10] == false)
				{
					draw.kenoBallLibrary [10].sprite = purpleKenoBalls [10];

					if(draw.startTiles == true)
					{
						kenoTile [10].ColorHitPurple ();
					}
				}
			}
			//12
			else if (draw.ballDraw [i].value == BallValue.VALUE_12)
			{
				numbers[11] = true;

				// The pick in selectNumbers[11] is read by both Update and this branch in the same
				// frame, so the tile's yellow and the ball's red both come from that one flag.
				if (GlobalVar.selectNumbers [11] == true)
				{
					draw.kenoBallLibrary [11].sprite = redKenoBalls [11];

					if(draw.startTiles == true)
					{
						kenoTile [11].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [11] == false)
				{
					draw.kenoBallLibrary [11].sprite = purpleKenoBalls [11];

					if(draw.startTiles == true)
					{
						kenoTile [11].ColorHitPurple ();
					}
				}
			}
			//13
			else if (draw.ballDraw [i].value == BallValue.VALUE_13)
			{
				numbers [12] = true;

				if (GlobalVar.selectNumbers [12] == true)
				{
					draw.kenoBallLibrary [12].sprite = redKenoBalls [12];

					if(draw.startTiles == true)
					{
						kenoTile [12].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [12] == false)
				{
					draw.kenoBallLibrary [12].sprite = purpleKenoBalls [12];

					if(draw.startTiles == true)
					{
						kenoTile [12].ColorHitPurple ();
					}
				}
			}
			//14
			else if (draw.ballDraw [i].value == BallValue.VALUE_14)
			{
				numbers [13] = true;

				if (GlobalVar.selectNumbers [13] == true)
				{
					draw.kenoBallLibrary [13].sprite = redKenoBalls [13];

					if(draw.startTiles == true)
					{
						kenoTile [13].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [13] == false)
				{
					draw.kenoBallLibrary [13].sprite = purpleKenoBalls [13];

					if(draw.startTiles == true)
					{
						kenoTile [13].ColorHitPurple ();
					}
				}
			}
			//15
			else if (draw.ballDraw [i].value == BallValue.VALUE_15)
			{
				numbers [14] = true;

				if (GlobalVar.selectNumbers [14] == true)
				{
					// Written on every frame in which Evaluate runs, even when the sprite is
					// unchanged, so the ball image follows selectNumbers without a separate change
					// check.
					draw.kenoBallLibrary [14].sprite = redKenoBalls [14];

					// startTiles is read once per drawn ball. If it changes between frames, tiles
					// of drawn numbers start or stop getting draw-color calls on the next pass,
					// while ball sprites change either way.
					if(draw.startTiles == true)
					{
						kenoTile [14].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [14] == false)
				{
					draw.kenoBallLibrary [14].sprite = purpleKenoBalls [14];

					if(draw.startTiles == true)
					{
						kenoTile [14].ColorHitPurple ();
					}
				}
			}
			//16
			else if (draw.ballDraw [i].value == BallValue.VALUE_16)
			{
				numbers [15] = true;

				if (GlobalVar.selectNumbers [15] == true)
				{
					draw.kenoBallLibrary [15].sprite = redKenoBalls [15];

					if(draw.startTiles == true)
					{
						kenoTile [15].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [15] == false)
				{
					draw.kenoBallLibrary [15].sprite = purpleKenoBalls [15];

					if(draw.startTiles == true)
					{
						kenoTile [15].ColorHitPurple ();
					}
				}
			}
			//17
			else if (draw.ballDraw [i].value == BallValue.VALUE_17)
			{
				numbers [16] = true;

				if (GlobalVar.selectNumbers [16] == true)
				{
					draw.kenoBallLibrary [16].sprite = redKenoBalls [16];

					if(draw.startTiles == true)
					{
						kenoTile [16].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [16] == false)
				{
					draw.kenoBallLibrary [16].sprite = purpleKenoBalls [16];

					if(draw.startTiles == true)
					{
						kenoTile [16].ColorHitPurple ();
					}
				}
			}
			//18
			else if (draw.ballDraw [i].value == BallValue.VALUE_18)
			{
				numbers [17] = true;

				if (GlobalVar.selectNumbers [17] == true)
				{
					draw.kenoBallLibrary [17].sprite = redKenoBalls [17];

					if(draw.startTiles == true)
					{
						kenoTile [17].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [17] == false)
				{
					draw.kenoBallLibrary [17].sprite = purpleKenoBalls [17];

					if(draw.startTiles == true)
					{
						kenoTile [17].ColorHitPurple ();
					}
				}
			}
			//19
			else if (draw.ballDraw [i].value == BallValue.VALUE_19)
			{
				numbers [18] = true;

				if (GlobalVar.selectNumbers [18] == true)
				{
					draw.kenoBallLibrary [18].sprite = redKenoBalls [18];

					if(draw.startTiles == true)
					{
						kenoTile [18].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [18] == false)
				{
					draw.kenoBallLibrary [18].sprite = purpleKenoBalls [18];

					if(draw.startTiles == true)
					{
						kenoTile [18].ColorHitPurple ();
					}
				}
			}
			//20
			else if (draw.ballDraw [i].value == BallValue.VALUE_20)
			{
				// For 20, numbers[19] is set. With a ballDraw of twenty entries, at most twenty of
				// the eighty slots can become true in one pass.
				numbers [19] = true;

				if (GlobalVar.selectNumbers [19] == true)
				{
					draw.kenoBallLibrary [19].sprite = redKenoBalls [19];

					if(draw.startTiles == true)
					{
						kenoTile [19].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [19] == false)
				{
					draw.kenoBallLibrary [19].sprite = purpleKenoBalls [19];

					if(draw.startTiles == true)
					{
						kenoTile [19].ColorHitPurple ();
					}
				}
			}
			//21
			else if (draw.ballDraw [i].value == BallValue.VALUE_21)
			{
				numbers [20] = true;

				if (GlobalVar.selectNumbers [20] == true)
				{
					draw.kenoBallLibrary [20].sprite = redKenoBalls [20];

					if(draw.startTiles == true)
					{
						kenoTile [20].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [20] == false)
				{
					draw.kenoBallLibrary [20].sprite = purpleKenoBalls [20];

					if(draw.startTiles == true)
					{
						kenoTile [20].ColorHitPurple ();
					}
				}
			}
			//22
			else if (draw.ballDraw [i].value == BallValue.VALUE_22)
			{
				numbers [21] = true;

				if (GlobalVar.selectNumbers [21] == true)
				{
					draw.kenoBallLibrary [21].sprite = redKenoBalls [21];

					if(draw.startTiles == true)
					{
						kenoTile [21].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [21] == false)
				{
					draw.kenoBallLibrary [21].sprite = purpleKenoBalls [21];

					if(draw.startTiles == true)
					{
						kenoTile [21].ColorHitPurple ();
					}
				}
			}
			//23
			else if (draw.ballDraw [i].value == BallValue.VALUE_23)
			{
				numbers [22] = true;

				if (GlobalVar.selectNumbers [22] == true)
				{
					draw.kenoBallLibrary [22].sprite = redKenoBalls [22];

					if(draw.startTiles == true)
					{
						kenoTile [22].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [22] == false)
				{
					draw.kenoBallLibrary [22].sprite = purpleKenoBalls [22];

					if(draw.startTiles == true)
					{
						kenoTile [22].ColorHitPurple ();
					}
				}
			}
			//24
			else if (draw.ballDraw [i].value == BallValue.VALUE_24)
			{
				numbers [23] = true;

				if (GlobalVar.selectNumbers [23] == true)
				{
					draw.kenoBallLibrary [23].sprite = redKenoBalls [23];

					if(draw.startTiles == true)
					{
						kenoTile [23].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [23] == false)
				{
					draw.kenoBallLibrary [23].sprite = purpleKenoBalls [23];

					if(draw.startTiles == true)
					{
						kenoTile [23].ColorHitPurple ();
					}
				}
			}
			//25
			else if (draw.ballDraw [i].value == BallValue.VALUE_25)
			{
				// The ball's position in ballDraw does not choose the slot. VALUE_25 lands in
				// numbers[24] whether it is the first entry or the last.
				numbers [24] = true;

				if (GlobalVar.selectNumbers [24] == true)
				{
					draw.kenoBallLibrary [24].sprite = redKenoBalls [24];

					if(draw.startTiles == true)
					{
						kenoTile [24].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [24] == false)
				{
					draw.kenoBallLibrary [24].sprite = purpleKenoBalls [24];

					if(draw.startTiles == true)
					{
						kenoTile [24].ColorHitPurple ();
					}
				}
			}
			//26
			else if (draw.ballDraw [i].value == BallValue.VALUE_26)
			{
				numbers [25] = true;

				if (GlobalVar.selectNumbers [25] == true)
				{
					draw.kenoBallLibrary [25].sprite = redKenoBalls [25];

					if(draw.startTiles == true)
					{
						kenoTile [25].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [25] == false)
				{
					draw.kenoBallLibrary [25].sprite = purpleKenoBalls [25];

					if(draw.startTiles == true)
					{
						kenoTile [25].ColorHitPurple ();
					}
				}
			}
			//27
			else if (draw.ballDraw [i].value == BallValue.VALUE_27)
			{
				numbers [26] = true;

				if (GlobalVar.selectNumbers [26] == true)
				{
					draw.kenoBallLibrary [26].sprite = redKenoBalls [26];

					if(draw.startTiles == true)
					{
						kenoTile [26].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [26] == false)
				{
					draw.kenoBallLibrary [26].sprite = purpleKenoBalls [26];

					if(draw.startTiles == true)
					{
						kenoTile [26].ColorHitPurple ();
					}
				}
			}
			//28
			else if (draw.ballDraw [i].value == BallValue.VALUE_28)
			{
				numbers [27] = true;

				if (GlobalVar.selectNumbers [27] == true)
				{
					draw.kenoBallLibrary [27].sprite = redKenoBalls [27];

					if(draw.startTiles == true)
					{
						kenoTile [27].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [27] == false)
				{
					draw.kenoBallLibrary [27].sprite = purpleKenoBalls [27];

					if(draw.startTiles == true)
					{
						kenoTile [27].ColorHitPurple ();
					}
				}
			}
			//29
			else if (draw.ballDraw [i].value == BallValue.VALUE_29)
			{
				numbers [28] = true;

				if (GlobalVar.selectNumbers [28] == true)
				{
					draw.kenoBallLibrary [28].sprite = redKenoBalls [28];

					if(draw.startTiles == true)
					{
						kenoTile [28].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [28] == false)
				{
					draw.kenoBallLibrary [28].sprite = purpleKenoBalls [28];

					if(draw.startTiles == true)
					{
						kenoTile [28].ColorHitPurple ();
					}
				}
			}
			//30
			else if (draw.ballDraw [i].value == BallValue.VALUE_30)
			{
				numbers [29] = true;

				if (GlobalVar.selectNumbers [29] == true)
				{
					draw.kenoBallLibrary [29].sprite = redKenoBalls [29];

					if(draw.startTiles == true)
					{
						kenoTile [29].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [29] == false)
				{
					draw.kenoBallLibrary [29].sprite = purpleKenoBalls [29];

					if(draw.startTiles == true)
					{
						// Trace for 30 drawn and not picked with startTiles true: this frame's
						// calls on kenoTile[29] are ColorIdlePurple from Update followed by this
						// ColorHitPurple, and kenoBallLibrary[29] gets purpleKenoBalls[29].
						kenoTile [29].ColorHitPurple ();
					}
				}
			}
			//31
			else if (draw.ballDraw [i].value == BallValue.VALUE_31)
			{
				numbers [30] = true;

				if (GlobalVar.selectNumbers [30] == true)
				{
					draw.kenoBallLibrary [30].sprite = redKenoBalls [30];

					if(draw.startTiles == true)
					{
						kenoTile [30].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [30] == false)
				{
					draw.kenoBallLibrary [30].sprite = purpleKenoBalls [30];

					if(draw.startTiles == true)
					{
						kenoTile [30].ColorHitPurple ();
					}
				}
			}
			//32
			else if (draw.ballDraw [i].value == BallValue.VALUE_32)
			{
				numbers [31] = true;

				if (GlobalVar.selectNumbers [31] == true)
				{
					draw.kenoBallLibrary [31].sprite = redKenoBalls [31];

					if(draw.startTiles == true)
					{
						kenoTile [31].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [31] == false)
				{
					draw.kenoBallLibrary [31].sprite = purpleKenoBalls [31];

					if(draw.startTiles == true)
					{
						kenoTile [31].ColorHitPurple ();
					}
				}
			}
			//33
			else if (draw.ballDraw [i].value == BallValue.VALUE_33)
			{
				numbers [32] = true;

				if (GlobalVar.selectNumbers [32] == true)
				{
					draw.kenoBallLibrary [32].sprite = redKenoBalls [32];

					if(draw.startTiles == true)
					{
						kenoTile [32].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [32] == false)
				{
					draw.kenoBallLibrary [32].sprite = purpleKenoBalls [32];

					if(draw.startTiles == true)
					{
						kenoTile [32].ColorHitPurple ();
					}
				}
			}
			//34
			else if (draw.ballDraw [i].value == BallValue.VALUE_34)
			{
				numbers [33] = true;

				if (GlobalVar.selectNumbers [33] == true)
				{
					draw.kenoBallLibrary [33].sprite = redKenoBalls [33];

					if(draw.startTiles == true)
					{
						kenoTile [33].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [33] == false)
				{
					draw.kenoBallLibrary [33].sprite = purpleKenoBalls [33];

					if(draw.startTiles == true)
					{
						kenoTile [33].ColorHitPurple ();
					}
				}
			}
			//35
			else if (draw.ballDraw [i].value == BallValue.VALUE_35)
			{
				numbers [34] = true;

				if (GlobalVar.selectNumbers [34] == true)
				{
					draw.kenoBallLibrary [34].sprite = redKenoBalls [34];

					if(draw.startTiles == true)
					{
						kenoTile [34].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [34] == false)
				{
					draw.kenoBallLibrary [34].sprite = purpleKenoBalls [34];

					if(draw.startTiles == true)
					{
						kenoTile [34].ColorHitPurple ();
					}
				}
			}
			//36
			else if (draw.ballDraw [i].value == BallValue.VALUE_36)
			{
				numbers [35] = true;

				if (GlobalVar.selectNumbers [35] == true)
				{
					draw.kenoBallLibrary [35].sprite = redKenoBalls [35];

					if(draw.startTiles == true)
					{
						kenoTile [35].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [35] == false)
				{
					draw.kenoBallLibrary [35].sprite = purpleKenoBalls [35];

					if(draw.startTiles == true)
					{
						kenoTile [35].ColorHitPurple ();
					}
				}
			}
			//37
			else if (draw.ballDraw [i].value == BallValue.VALUE_37)
			{
				// Number 37 sits at slot 36 of the 80-slot board. Its tile and ball image must be
				// the 37th entries in kenoTile and kenoBallLibrary for this block to color the
				// right ones.
				numbers [36] = true;

				if (GlobalVar.selectNumbers [36] == true)
				{
					draw.kenoBallLibrary [36].sprite = redKenoBalls [36];

					if(draw.startTiles == true)
					{
						kenoTile [36].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [36] == false)
				{
					draw.kenoBallLibrary [36].sprite = purpleKenoBalls [36];

					if(draw.startTiles == true)
					{
						kenoTile [36].ColorHitPurple ();
					}
				}
			}
			//38
			else if (draw.ballDraw [i].value == BallValue.VALUE_38)
			{
				numbers [37] = true;

				if (GlobalVar.selectNumbers [37] == true)
				{
					draw.kenoBallLibrary [37].sprite = redKenoBalls [37];

					if(draw.startTiles == true)
					{
						kenoTile [37].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [37] == false)
				{
					draw.kenoBallLibrary [37].sprite = purpleKenoBalls [37];

					if(draw.startTiles == true)
					{
						kenoTile [37].ColorHitPurple ();
					}
				}
			}
			//39
			else if (draw.ballDraw [i].value == BallValue.VALUE_39)
			{
				numbers [38] = true;

				if (GlobalVar.selectNumbers [38] == true)
				{
					draw.kenoBallLibrary [38].sprite = redKenoBalls [38];

					if(draw.startTiles == true)
					{
						kenoTile [38].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [38] == false)
				{
					draw.kenoBallLibrary [38].sprite = purpleKenoBalls [38];

					if(draw.startTiles == true)
					{
						kenoTile [38].ColorHitPurple ();
					}
				}
			}
			//40
			else if (draw.ballDraw [i].value == BallValue.VALUE_40)
			{
				// The blocks so far cover slots 0 to 39. The remaining blocks continue the same
				// pattern up to slot 79, each touching only its own slot.
				numbers [39] = true;

				if (GlobalVar.selectNumbers [39] == true)
				{
					draw.kenoBallLibrary [39].sprite = redKenoBalls [39];

					if(draw.startTiles == true)
					{
						// Trace for 40 drawn and picked with startTiles true: kenoTile[39] gets
						// ColorYellow from Update and then this ColorRed, and kenoBallLibrary[39]
						// gets redKenoBalls[39].
						kenoTile [39].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [39] == false)
				{
					draw.kenoBallLibrary [39].sprite = purpleKenoBalls [39];

					if(draw.startTiles == true)
					{
						kenoTile [39].ColorHitPurple ();
					}
				}
			}
			//41
			else if (draw.ballDraw [i].value == BallValue.VALUE_41)
			{
				numbers [40] = true;

				if (GlobalVar.selectNumbers [40] == true)
				{
					draw.kenoBallLibrary [40].sprite = redKenoBalls [40];

					if(draw.startTiles == true)
					{
						kenoTile [40].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [40] == false)
				{
					draw.kenoBallLibrary [40].sprite = purpleKenoBalls [40];

					if(draw.startTiles == true)
					{
						kenoTile [40].ColorHitPurple ();
					}
				}
			}
			//42
			else if (draw.ballDraw [i].value == BallValue.VALUE_42)
			{
				numbers [41] = true;

				if (GlobalVar.selectNumbers [41] == true)
				{
					draw.kenoBallLibrary [41].sprite = redKenoBalls [41];

					if(draw.startTiles == true)
					{
						kenoTile [41].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [41] == false)
				{
					draw.kenoBallLibrary [41].sprite = purpleKenoBalls [41];

					if(draw.startTiles == true)
					{
						kenoTile [41].ColorHitPurple ();
					}
				}
			}
			//43
			else if (draw.ballDraw [i].value == BallValue.VALUE_43)
			{
				numbers [42] = true;

				if (GlobalVar.selectNumbers [42] == true)
				{
					draw.kenoBallLibrary [42].sprite = redKenoBalls [42];

					if(draw.startTiles == true)
					{
						kenoTile [42].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [42] == false)
				{
					draw.kenoBallLibrary [42].sprite = purpleKenoBalls [42];

					if(draw.startTiles == true)
					{
						kenoTile [42].ColorHitPurple ();
					}
				}
			}
			//44
			else if (draw.ballDraw [i].value == BallValue.VALUE_44)
			{
				numbers [43] = true;

				if (GlobalVar.selectNumbers [43] == true)
				{
					draw.kenoBallLibrary [43].sprite = redKenoBalls [43];

					if(draw.startTiles == true)
					{
						kenoTile [43].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [43] == false)
				{
					draw.kenoBallLibrary [43].sprite = purpleKenoBalls [43];

					if(draw.startTiles == true)
					{
						kenoTile [43].ColorHitPurple ();
					}
				}
			}
			//45
			else if (draw.ballDraw [i].value == BallValue.VALUE_45)
			{
				numbers [44] = true;

				if (GlobalVar.selectNumbers [44] == true)
				{
					// Nothing in the number 45 block reaches any other slot, so one drawn ball
					// never changes the sprite or tile of another number.
					draw.kenoBallLibrary [44].sprite = redKenoBalls [44];

					if(draw.startTiles == true)
					{
						kenoTile [44].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [44] == false)
				{
					draw.kenoBallLibrary [44].sprite = purpleKenoBalls [44];

					if(draw.startTiles == true)
					{
						kenoTile [44].ColorHitPurple ();
					}
				}
			}
			//46
			else if (draw.ballDraw [i].value == BallValue.VALUE_46)
			{
				numbers [45] = true;

				if (GlobalVar.selectNumbers [45] == true)
				{
					draw.kenoBallLibrary [45].sprite = redKenoBalls [45];

					if(draw.startTiles == true)
					{
						kenoTile [45].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [45] == false)
				{
					draw.kenoBallLibrary [45].sprite = purpleKenoBalls [45];

					if(draw.startTiles == true)
					{
						kenoTile [45].ColorHitPurple ();
					}
				}
			}
			//47
			else if (draw.ballDraw [i].value == BallValue.VALUE_47)
			{
				numbers [46] = true;

				if (GlobalVar.selectNumbers [46] == true)
				{
					draw.kenoBallLibrary [46].sprite = redKenoBalls [46];

					if(draw.startTiles == true)
					{
						kenoTile [46].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [46] == false)
				{
					draw.kenoBallLibrary [46].sprite = purpleKenoBalls [46];

					if(draw.startTiles == true)
					{
						kenoTile [46].ColorHitPurple ();
					}
				}
			}
			//48
			else if (draw.ballDraw [i].value == BallValue.VALUE_48)
			{
				numbers [47] = true;

				if (GlobalVar.selectNumbers [47] == true)
				{
					draw.kenoBallLibrary [47].sprite = redKenoBalls [47];

					if(draw.startTiles == true)
					{
						kenoTile [47].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [47] == false)
				{
					draw.kenoBallLibrary [47].sprite = purpleKenoBalls [47];

					if(draw.startTiles == true)
					{
						kenoTile [47].ColorHitPurple ();
					}
				}
			}
			//49
			else if (draw.ballDraw [i].value == BallValue.VALUE_49)
			{
				numbers [48] = true;

				if (GlobalVar.selectNumbers [48] == true)
				{
					draw.kenoBallLibrary [48].sprite = redKenoBalls [48];

					if(draw.startTiles == true)
					{
						kenoTile [48].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [48] == false)
				{
					draw.kenoBallLibrary [48].sprite = purpleKenoBalls [48];

					if(draw.startTiles == true)
					{
						kenoTile [48].ColorHitPurple ();
					}
				}
			}
			//50
			else if (draw.ballDraw [i].value == BallValue.VALUE_50)
			{
				numbers [49] = true;

				// A number that is picked but never drawn has no block run for it. Its ball sprite
				// is not set by Evaluate, and its tile gets only Update's ColorYellow.
				if (GlobalVar.selectNumbers [49] == true)
				{
					draw.kenoBallLibrary [49].sprite = redKenoBalls [49];

					if(draw.startTiles == true)
					{
						kenoTile [49].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [49] == false)
				{
					draw.kenoBallLibrary [49].sprite = purpleKenoBalls [49];

					if(draw.startTiles == true)
					{
						kenoTile [49].ColorHitPurple ();
					}
				}
			}
			//51
			else if (draw.ballDraw [i].value == BallValue.VALUE_51)
			{
				numbers [50] = true;

				if (GlobalVar.selectNumbers [50] == true)
				{
					draw.kenoBallLibrary [50].sprite = redKenoBalls [50];

					if(draw.startTiles == true)
					{
						kenoTile [50].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [50] == false)
				{
					draw.kenoBallLibrary [50].sprite = purpleKenoBalls [50];

					if(draw.startTiles == true)
					{
						kenoTile [50].ColorHitPurple ();
					}
				}
			}
			//52
			else if (draw.ballDraw [i].value == BallValue.VALUE_52)
			{
				numbers [51] = true;

				if (GlobalVar.selectNumbers [51] == true)
				{
					draw.kenoBallLibrary [51].sprite = redKenoBalls [51];

					if(draw.startTiles == true)
					{
						kenoTile [51].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [51] == false)
				{
					draw.kenoBallLibrary [51].sprite = purpleKenoBalls [51];

					if(draw.startTiles == true)
					{
						kenoTile [51].ColorHitPurple ();
					}
				}
			}
			//53
			else if (draw.ballDraw [i].value == BallValue.VALUE_53)
			{
				numbers [52] = true;

				if (GlobalVar.selectNumbers [52] == true)
				{
					draw.kenoBallLibrary [52].sprite = redKenoBalls [52];

					if(draw.startTiles == true)
					{
						kenoTile [52].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [52] == false)
				{
					draw.kenoBallLibrary [52].sprite = purpleKenoBalls [52];

					if(draw.startTiles == true)
					{
						kenoTile [52].ColorHitPurple ();
					}
				}
			}
			//54
			else if (draw.ballDraw [i].value == BallValue.VALUE_54)
			{
				numbers [53] = true;

				if (GlobalVar.selectNumbers [53] == true)
				{
					draw.kenoBallLibrary [53].sprite = redKenoBalls [53];

					if(draw.startTiles == true)
					{
						kenoTile [53].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [53] == false)
				{
					draw.kenoBallLibrary [53].sprite = purpleKenoBalls [53];

					if(draw.startTiles == true)
					{
						kenoTile [53].ColorHitPurple ();
					}
				}
			}
			//55
			else if (draw.ballDraw [i].value == BallValue.VALUE_55)
			{
				numbers [54] = true;

				if (GlobalVar.selectNumbers [54] == true)
				{
					draw.kenoBallLibrary [54].sprite = redKenoBalls [54];

					if(draw.startTiles == true)
					{
						kenoTile [54].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [54] == false)
				{
					draw.kenoBallLibrary [54].sprite = purpleKenoBalls [54];

					if(draw.startTiles == true)
					{
						kenoTile [54].ColorHitPurple ();
					}
				}
			}
			//56
			else if (draw.ballDraw [i].value == BallValue.VALUE_56)
			{
				numbers [55] = true;

				if (GlobalVar.selectNumbers [55] == true)
				{
					draw.kenoBallLibrary [55].sprite = redKenoBalls [55];

					if(draw.startTiles == true)
					{
						kenoTile [55].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [55] == false)
				{
					draw.kenoBallLibrary [55].sprite = purpleKenoBalls [55];

					if(draw.startTiles == true)
					{
						kenoTile [55].ColorHitPurple ();
					}
				}
			}
			//57
			else if (draw.ballDraw [i].value == BallValue.VALUE_57)
			{
				numbers [56] = true;

				if (GlobalVar.selectNumbers [56] == true)
				{
					draw.kenoBallLibrary [56].sprite = redKenoBalls [56];

					if(draw.startTiles == true)
					{
						kenoTile [56].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [56] == false)
				{
					draw.kenoBallLibrary [56].sprite = purpleKenoBalls [56];

					if(draw.startTiles == true)
					{
						kenoTile [56].ColorHitPurple ();
					}
				}
			}
			//58
			else if (draw.ballDraw [i].value == BallValue.VALUE_58)
			{
				numbers [57] = true;

				if (GlobalVar.selectNumbers [57] == true)
				{
					draw.kenoBallLibrary [57].sprite = redKenoBalls [57];

					if(draw.startTiles == true)
					{
						kenoTile [57].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [57] == false)
				{
					draw.kenoBallLibrary [57].sprite = purpleKenoBalls [57];

					if(draw.startTiles == true)
					{
						kenoTile [57].ColorHitPurple ();
					}
				}
			}
			//59
			else if (draw.ballDraw [i].value == BallValue.VALUE_59)
			{
				numbers [58] = true;

				if (GlobalVar.selectNumbers [58] == true)
				{
					draw.kenoBallLibrary [58].sprite = redKenoBalls [58];

					if(draw.startTiles == true)
					{
						kenoTile [58].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [58] == false)
				{
					draw.kenoBallLibrary [58].sprite = purpleKenoBalls [58];

					if(draw.startTiles == true)
					{
						kenoTile [58].ColorHitPurple ();
					}
				}
			}
			//60
			else if (draw.ballDraw [i].value == BallValue.VALUE_60)
			{
				// If ResetBalls is called after 60 was drawn and picked, kenoBallLibrary[59] turns
				// purple. With Evaluate then skipped, this red write does not run again to undo
				// it.
				numbers [59] = true;

				if (GlobalVar.selectNumbers [59] == true)
				{
					draw.kenoBallLibrary [59].sprite = redKenoBalls [59];

					if(draw.startTiles == true)
					{
						kenoTile [59].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [59] == false)
				{
					draw.kenoBallLibrary [59].sprite = purpleKenoBalls [59];

					if(draw.startTiles == true)
					{
						kenoTile [59].ColorHitPurple ();
					}
				}
			}
			//61
			else if (draw.ballDraw [i].value == BallValue.VALUE_61)
			{
				numbers [60] = true;

				if (GlobalVar.selectNumbers [60] == true)
				{
					draw.kenoBallLibrary [60].sprite = redKenoBalls [60];

					if(draw.startTiles == true)
					{
						kenoTile [60].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [60] == false)
				{
					draw.kenoBallLibrary [60].sprite = purpleKenoBalls [60];

					if(draw.startTiles == true)
					{
						kenoTile [60].ColorHitPurple ();
					}
				}
			}
			//62
			else if (draw.ballDraw [i].value == BallValue.VALUE_62)
			{
				numbers [61] = true;

				if (GlobalVar.selectNumbers [61] == true)
				{
					draw.kenoBallLibrary [61].sprite = redKenoBalls [61];

					if(draw.startTiles == true)
					{
						kenoTile [61].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [61] == false)
				{
					draw.kenoBallLibrary [61].sprite = purpleKenoBalls [61];

					if(draw.startTiles == true)
					{
						kenoTile [61].ColorHitPurple ();
					}
				}
			}
			//63
			else if (draw.ballDraw [i].value == BallValue.VALUE_63)
			{
				numbers [62] = true;

				if (GlobalVar.selectNumbers [62] == true)
				{
					draw.kenoBallLibrary [62].sprite = redKenoBalls [62];

					if(draw.startTiles == true)
					{
						kenoTile [62].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [62] == false)
				{
					draw.kenoBallLibrary [62].sprite = purpleKenoBalls [62];

					if(draw.startTiles == true)
					{
						kenoTile [62].ColorHitPurple ();
					}
				}
			}
			//64
			else if (draw.ballDraw [i].value == BallValue.VALUE_64)
			{
				numbers [63] = true;

				if (GlobalVar.selectNumbers [63] == true)
				{
					draw.kenoBallLibrary [63].sprite = redKenoBalls [63];

					if(draw.startTiles == true)
					{
						// The tile's ColorRed call and the red ball sprite for 64 come from the
						// same selectNumbers[63] read, so when startTiles is true they happen
						// together in one pass.
						kenoTile [63].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [63] == false)
				{
					draw.kenoBallLibrary [63].sprite = purpleKenoBalls [63];

					if(draw.startTiles == true)
					{
						kenoTile [63].ColorHitPurple ();
					}
				}
			}
			//65
			else if (draw.ballDraw [i].value == BallValue.VALUE_65)
			{
				numbers [64] = true;

				if (GlobalVar.selectNumbers [64] == true)
				{
					draw.kenoBallLibrary [64].sprite = redKenoBalls [64];

					if(draw.startTiles == true)
					{
						kenoTile [64].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [64] == false)
				{
					draw.kenoBallLibrary [64].sprite = purpleKenoBalls [64];

					if(draw.startTiles == true)
					{
						kenoTile [64].ColorHitPurple ();
					}
				}
			}
			//66
			else if (draw.ballDraw [i].value == BallValue.VALUE_66)
			{
				numbers [65] = true;

				if (GlobalVar.selectNumbers [65] == true)
				{
					draw.kenoBallLibrary [65].sprite = redKenoBalls [65];

					if(draw.startTiles == true)
					{
						kenoTile [65].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [65] == false)
				{
					draw.kenoBallLibrary [65].sprite = purpleKenoBalls [65];

					if(draw.startTiles == true)
					{
						kenoTile [65].ColorHitPurple ();
					}
				}
			}
			//67
			else if (draw.ballDraw [i].value == BallValue.VALUE_67)
			{
				numbers [66] = true;

				if (GlobalVar.selectNumbers [66] == true)
				{
					draw.kenoBallLibrary [66].sprite = redKenoBalls [66];

					if(draw.startTiles == true)
					{
						kenoTile [66].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [66] == false)
				{
					draw.kenoBallLibrary [66].sprite = purpleKenoBalls [66];

					if(draw.startTiles == true)
					{
						kenoTile [66].ColorHitPurple ();
					}
				}
			}
			//68
			else if (draw.ballDraw [i].value == BallValue.VALUE_68)
			{
				numbers [67] = true;

				if (GlobalVar.selectNumbers [67] == true)
				{
					draw.kenoBallLibrary [67].sprite = redKenoBalls [67];

					if(draw.startTiles == true)
					{
						kenoTile [67].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [67] == false)
				{
					draw.kenoBallLibrary [67].sprite = purpleKenoBalls [67];

					if(draw.startTiles == true)
					{
						kenoTile [67].ColorHitPurple ();
					}
				}
			}
			//69
			else if (draw.ballDraw [i].value == BallValue.VALUE_69)
			{
				numbers [68] = true;

				if (GlobalVar.selectNumbers [68] == true)
				{
					draw.kenoBallLibrary [68].sprite = redKenoBalls [68];

					if(draw.startTiles == true)
					{
						kenoTile [68].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [68] == false)
				{
					draw.kenoBallLibrary [68].sprite = purpleKenoBalls [68];

					if(draw.startTiles == true)
					{
						kenoTile [68].ColorHitPurple ();
					}
				}
			}
			//70
			else if (draw.ballDraw [i].value == BallValue.VALUE_70)
			{
				// numbers[69] is the only record this class keeps of 70 being drawn, and it lasts
				// until the next Evaluate replaces the array.
				numbers [69] = true;

				if (GlobalVar.selectNumbers [69] == true)
				{
					draw.kenoBallLibrary [69].sprite = redKenoBalls [69];

					if(draw.startTiles == true)
					{
						kenoTile [69].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [69] == false)
				{
					draw.kenoBallLibrary [69].sprite = purpleKenoBalls [69];

					if(draw.startTiles == true)
					{
						kenoTile [69].ColorHitPurple ();
					}
				}
			}
			//71
			else if (draw.ballDraw [i].value == BallValue.VALUE_71)
			{
				numbers [70] = true;

				if (GlobalVar.selectNumbers [70] == true)
				{
					draw.kenoBallLibrary [70].sprite = redKenoBalls [70];

					if(draw.startTiles == true)
					{
						kenoTile [70].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [70] == false)
				{
					draw.kenoBallLibrary [70].sprite = purpleKenoBalls [70];

					if(draw.startTiles == true)
					{
						kenoTile [70].ColorHitPurple ();
					}
				}
			}
			//72
			else if (draw.ballDraw [i].value == BallValue.VALUE_72)
			{
				numbers [71] = true;

				if (GlobalVar.selectNumbers [71] == true)
				{
					draw.kenoBallLibrary [71].sprite = redKenoBalls [71];

					if(draw.startTiles == true)
					{
						kenoTile [71].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [71] == false)
				{
					draw.kenoBallLibrary [71].sprite = purpleKenoBalls [71];

					if(draw.startTiles == true)
					{
						kenoTile [71].ColorHitPurple ();
					}
				}
			}
			//73
			else if (draw.ballDraw [i].value == BallValue.VALUE_73)
			{
				numbers [72] = true;

				if (GlobalVar.selectNumbers [72] == true)
				{
					draw.kenoBallLibrary [72].sprite = redKenoBalls [72];

					if(draw.startTiles == true)
					{
						kenoTile [72].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [72] == false)
				{
					draw.kenoBallLibrary [72].sprite = purpleKenoBalls [72];

					if(draw.startTiles == true)
					{
						kenoTile [72].ColorHitPurple ();
					}
				}
			}
			//74
			else if (draw.ballDraw [i].value == BallValue.VALUE_74)
			{
				numbers [73] = true;

				if (GlobalVar.selectNumbers [73] == true)
				{
					draw.kenoBallLibrary [73].sprite = redKenoBalls [73];

					if(draw.startTiles == true)
					{
						kenoTile [73].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [73] == false)
				{
					draw.kenoBallLibrary [73].sprite = purpleKenoBalls [73];

					if(draw.startTiles == true)
					{
						kenoTile [73].ColorHitPurple ();
					}
				}
			}
			//75
			else if (draw.ballDraw [i].value == BallValue.VALUE_75)
			{
				numbers [74] = true;

				if (GlobalVar.selectNumbers [74] == true)
				{
					draw.kenoBallLibrary [74].sprite = redKenoBalls [74];

					if(draw.startTiles == true)
					{
						kenoTile [74].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [74] == false)
				{
					// kenoBallLibrary[74] is written purple both here and by ResetBalls.
					// ResetBalls reaches it only if the library holds at least 75 entries.
					draw.kenoBallLibrary [74].sprite = purpleKenoBalls [74];

					if(draw.startTiles == true)
					{
						kenoTile [74].ColorHitPurple ();
					}
				}
			}
			//76
			else if (draw.ballDraw [i].value == BallValue.VALUE_76)
			{
				numbers [75] = true;

				if (GlobalVar.selectNumbers [75] == true)
				{
					draw.kenoBallLibrary [75].sprite = redKenoBalls [75];

					if(draw.startTiles == true)
					{
						kenoTile [75].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [75] == false)
				{
					draw.kenoBallLibrary [75].sprite = purpleKenoBalls [75];

					if(draw.startTiles == true)
					{
						kenoTile [75].ColorHitPurple ();
					}
				}
			}
			//77
			else if (draw.ballDraw [i].value == BallValue.VALUE_77)
			{
				numbers [76] = true;

				if (GlobalVar.selectNumbers [76] == true)
				{
					draw.kenoBallLibrary [76].sprite = redKenoBalls [76];

					if(draw.startTiles == true)
					{
						kenoTile [76].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [76] == false)
				{
					draw.kenoBallLibrary [76].sprite = purpleKenoBalls [76];

					if(draw.startTiles == true)
					{
						kenoTile [76].ColorHitPurple ();
					}
				}
			}
			//78
			else if (draw.ballDraw [i].value == BallValue.VALUE_78)
			{
				numbers [77] = true;

				if (GlobalVar.selectNumbers [77] == true)
				{
					draw.kenoBallLibrary [77].sprite = redKenoBalls [77];

					if(draw.startTiles == true)
					{
						kenoTile [77].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [77] == false)
				{
					draw.kenoBallLibrary [77].sprite = purpleKenoBalls [77];

					if(draw.startTiles == true)
					{
						kenoTile [77].ColorHitPurple ();
					}
				}
			}
			//79
			else if (draw.ballDraw [i].value == BallValue.VALUE_79)
			{
				// The second-to-last slot, 78. Together with the block for 80, it closes the
				// chain, after which a ball that matched nothing has been compared against all 80
				// cases.
				numbers [78] = true;

				if (GlobalVar.selectNumbers [78] == true)
				{
					draw.kenoBallLibrary [78].sprite = redKenoBalls [78];

					if(draw.startTiles == true)
					{
						kenoTile [78].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [78] == false)
				{
					draw.kenoBallLibrary [78].sprite = purpleKenoBalls [78];

					if(draw.startTiles == true)
					{
						kenoTile [78].ColorHitPurple ();
					}
				}
			}
			//80
			else if (draw.ballDraw [i].value == BallValue.VALUE_80)
			{
				// VALUE_80 writes slot 79, the last index of the 80-entry numbers array.
				// kenoBallLibrary, both sprite arrays and, when startTiles is set, kenoTile must
				// also reach index 79.
				numbers [79] = true;

				if (GlobalVar.selectNumbers [79] == true)
				{
					// The last hit case: if 80 is drawn and picked, kenoBallLibrary[79] shows
					// redKenoBalls[79], so redKenoBalls needs all 80 entries for this branch.
					draw.kenoBallLibrary [79].sprite = redKenoBalls [79];

					if(draw.startTiles == true)
					{
						kenoTile [79].ColorRed ();
					}
				}
				else if (GlobalVar.selectNumbers [79] == false)
				{
					// The last purple case: if 80 is drawn but not picked, kenoBallLibrary[79]
					// gets purpleKenoBalls[79]. Evaluate therefore needs all 80 purple entries,
					// even if ResetBalls works from a shorter library.
					draw.kenoBallLibrary [79].sprite = purpleKenoBalls [79];

					if(draw.startTiles == true)
					{
						// After this chain, the loop moves to the next ball. Once all of ballDraw
						// has been read, Evaluate returns with numbers holding this pass's result.
						kenoTile [79].ColorHitPurple ();
					}
				}
			}
		}
	}
}
