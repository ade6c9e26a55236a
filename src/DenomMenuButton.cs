/*
 * Builds the denomination selection screen. On each physics step, DenomEnable moves every raised
 * static flag into denomButtons and count. While ready is set, the game is held in
 * STATE_DENOM_SELECT and Display places the chips on a grid of up to ten slots. The chips are
 * sorted by name, with the current denomination moved to the front. Clicking the menu button
 * resets the game and sets ready again.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
public class DenomMenuButton : MonoBehaviour
{
	public DenomController denom;
	public BoxCollider2D buttonCollider;
	/// <summary>
	/// Slot centres for the chips: one bottom slot, then rows at y -1.1, 1.22 and 3.55. Plain slots
	/// in each row sit at x -4.48, 0 and 4.5. The A slots at -2.23 and 2.26 centre a row that holds
	/// only two chips.
	/// </summary>
	private Vector3 positionOne = new Vector3(0, -3.42f, 0);
	private Vector3 positionTwo = new Vector3(-4.48f, -1.1f, 0);
    private Vector3 positionTwoA = new Vector3(-2.23f, -1.1f, 0);
	private Vector3 positionThree = new Vector3(0, -1.1f, 0);
	private Vector3 positionThreeA = new Vector3(2.26f, -1.1f, 0);
	private Vector3 positionFour = new Vector3(4.5f, -1.1f, 0);
	private Vector3 positionFive = new Vector3(-4.48f, 1.22f, 0);
	private Vector3 positionFiveA = new Vector3(-2.23f, 1.22f, 0);
	private Vector3 positionSix = new Vector3(0, 1.22f, 0);
	private Vector3 positionSixA = new Vector3(2.26f, 1.22f, 0);
	private Vector3 positionSeven = new Vector3(4.5f, 1.22f, 0);
	private Vector3 positionEight = new Vector3(-4.48f, 3.55f, 0);
	private Vector3 positionEightA = new Vector3(-2.23f, 3.55f, 0);
	private Vector3 positionNine = new Vector3(0, 3.55f, 0);
	private Vector3 positionNineA = new Vector3(2.26f, 3.55f, 0);
	private Vector3 positionTen = new Vector3(4.5f, 3.55f, 0);
	/// <summary>
	/// Filled by DenomEnable in the order of its flag checks. Display re-sorts this list into
	/// sortedList on every call.
	/// </summary>
	public List<GameObject> denomButtons;
	public List<GameObject> sortedList;
	public List<GameObject> curDenom;
	public GameObject oneCent;
	public GameObject twoCents;
	public GameObject fiveCents;
	public GameObject tenCents;
	public GameObject twentyFiveCents;
	public GameObject fiftyCents;
	public GameObject oneDollar;
	public GameObject twoDollars;
	public GameObject fiveDollars;
	public GameObject tenDollars;
	public GameObject blackOut;
	private float x;
	private float y;
	/// <summary>
	/// Set to 1 in Start and decremented after one layout, so Display creates chips only while it
	/// is above zero.
	/// </summary>
	public int amtOfDenomChipGroups;
	/// <summary>
	/// Display loops from 0 to count - 1 over sortedList. DenomEnable increments count each time it
	/// adds to denomButtons, so the two stay in step.
	/// </summary>
	public int count = 0;
	/// <summary>
	/// While true, FixedUpdate keeps forcing STATE_DENOM_SELECT and shows the blackout overlay.
	/// </summary>
	public bool ready;
	/// <summary>
	/// Requests to add a chip. DenomEnable consumes each one by clearing it, so raising a flag
	/// again adds the chip a second time.
	/// </summary>
	public static bool oneCentEnabled;
	public static bool twoCentsEnabled;
	public static bool fiveCentsEnabled;
	public static bool tenCentsEnabled;
	public static bool twentyFiveCentsEnabled;
	public static bool fiftyCentsEnabled;
	public static bool oneDollarEnabled;
	public static bool twoDollarsEnabled;
	public static bool fiveDollarsEnabled;
	public static bool tenDollarsEnabled;
	/// <summary>
	/// Set by DenomEnable once the matching chip has been added.
	/// </summary>
	public static bool toogle1C;
	public static bool toogle2C;
	public static bool toogle5C;
	public static bool toogle10C;
	public static bool toogle25C;
	public static bool toogle50C;
	public static bool toogle1D;
	public static bool toogle2D;
	public static bool toogle5D;
	public static bool toogle10D;
			
	void Start ()
	{
	    amtOfDenomChipGroups = 1;
		count = 0;
		
		// When GlobalVar.bonus is set, the selection screen does not open on start.
		if(GlobalVar.bonus == false)
		{
			ready = true;
		}
		else
		{
			ready = false;
		}
		
		//Enable optional denominations
		
		if(Config.configLoad == false)
		{
			// Without a loaded config, only the one, two, five and ten cent chips are requested.
			oneCentEnabled = true;
			twoCentsEnabled = true;
			fiveCentsEnabled = true;
			tenCentsEnabled = true;
			twentyFiveCentsEnabled = false;
			fiftyCentsEnabled = false;
			oneDollarEnabled = false;
			twoDollarsEnabled = false;
			fiveDollarsEnabled = false;
			tenDollarsEnabled = false;
		}

		
	}
	
	void FixedUpdate()
	{
		
		
	    // This runs before Display so that chips enabled this step are already in the list being
	    // laid out.
	    DenomEnable();
		
		if(ready == true)
		{
			// Holding this state each step keeps the bet up and bet down buttons disabled while
			// chips are shown.
			MainGame.the.gameState = MainGame.STATE_DENOM_SELECT;
			
			Display();
		
		    blackOut.SetActive(true);
	    }
	    else
        {
			blackOut.SetActive(false);
            buttonCollider.enabled = false;
        }
		
		// This block runs after the ready branch and decides the collider in the end. While ready
		// forces STATE_DENOM_SELECT, the collider ends up disabled.
		if((MainGame.the.gameState == MainGame.STATE_IDLE && Drop.topperDown == false) || (MainGame.the.gameState == MainGame.STATE_SHOW_RESULTS && Drop.topperDown == false))
		{
			buttonCollider.enabled = true;
		}
		else
		{
			buttonCollider.enabled = false;
		}
	}
	
	void OnMouseDown()
	{
		// The game is reset before ready is set, so the chip screen opens from a fresh game.
		MainGame.the.ResetGame();
		ready = true;
		SoundsManager.the.denomFly.Play();
	}
	
	void Display()
	
	{
		
			// sortedList is rebuilt from denomButtons on every call, so any reordering from an
			// earlier call does not carry over.
			sortedList = denomButtons.OrderBy(go=>go.name).ToList();
			CurDenom();
	    if(amtOfDenomChipGroups >= 1)
	    {
			for(int i = 0; i < count; i++)
		    {
				// Slot 0 is the bottom centre, and the other chips fill rows of three from the
				// bottom up. A row with one chip uses the centre slot, and a row with two uses the
				// A slots.
				if(i == 0)
				{
					x = positionOne.x;
					y = positionOne.y;
				}
				// For example, with count 3, i = 1 and i = 2 go to TwoA (-2.23) and ThreeA (2.26),
				// both at y -1.1. With count 2, the single chip goes to the centre slot (0, -1.1).
				if(i == 1)
				{
					if(count == 2)
					{
						x = positionThree.x;
					    y = positionThree.y;
					}
					else if(count == 3)
					{
						x = positionTwoA.x;
						y = positionTwoA.y;
					}
					else
					{
						x = positionTwo.x;
						y = positionTwo.y;
					}
				}
				if(i == 2)
				{
					if(count == 3)
					{
						x = positionThreeA.x;
						y = positionThreeA.y;
					}
					else
					{
						x = positionThree.x;
						y = positionThree.y;
					}
				}
				
				if(i == 3)
				{
					x = positionFour.x;
					y = positionFour.y;
				}
				
				// For example, with count 5 the second row holds one chip, so i = 4 sits at
				// positionSix (0, 1.22). With count 6, i = 4 and i = 5 take FiveA and SixA.
				if(i == 4)
				{
					if(count == 5)
					{
						x = positionSix.x;
						y = positionSix.y;
					}
					else if(count == 6)
					{
						x = positionFiveA.x;
						y = positionFiveA.y;
					}
					else
					{
						x = positionFive.x;
						y = positionFive.y;
					}
				}
				
				if(i == 5)
				{
					if(count == 6)
					{
						x = positionSixA.x;
						y = positionSixA.y;
					}
					else
					{
						x = positionSix.x;
						y = positionSix.y;
					}
				}
				
				if(i == 6)
				{
					x = positionSeven.x;
					y = positionSeven.y;
				}
				
				if(i == 7)
				{
					if(count == 8)
					{
						x = positionNine.x;
					    y = positionNine.y;
					}
					else if(count == 9)
					{
						x = positionEightA.x;
						y = positionEightA.y;
					}
					else
					{
						x = positionEight.x;
						y = positionEight.y;
					}
				}
				
				if(i == 8)
				{
					if(count == 9)
					{
						x = positionNineA.x;
						y = positionNineA.y;
					}
					else
					{
						x = positionNine.x;
						y = positionNine.y;
					}
				}
				
				// With count 10 all three rows are full. For any i of 10 or more, no branch
				// matches and x and y keep the previous slot.
				if(i == 9)
				{
					x = positionTen.x;
					y = positionTen.y;
				}
				
		        // The list entries serve as templates, and each call places a new copy at the
		        // chosen slot.
		        Instantiate(sortedList[i], new Vector3(x, y, 0),Quaternion.identity);
		    }

	        amtOfDenomChipGroups--;
	    }
	}

	/// <summary>
	/// Compares GlobalVar.curDenom with each value on denom and moves the matching chip to index 0,
	/// which places it in the bottom slot. If several values match, the last match ends up first.
	/// If the chip is not in the list, Remove does nothing and Insert still adds it, so the list
	/// becomes one longer than count.
	/// </summary>
	void CurDenom()
	
	{
        //check for selected denom chip and move it to the first spot.		
        if(GlobalVar.curDenom == denom.oneCent)
		{
			sortedList.Remove(oneCent); 
			sortedList.Insert(0, oneCent);  
		}
		if(GlobalVar.curDenom == denom.twoCents)
		{
			sortedList.Remove(twoCents); 
			sortedList.Insert(0, twoCents);  
		}
		if(GlobalVar.curDenom == denom.fiveCents)
		{
			sortedList.Remove(fiveCents); 
			sortedList.Insert(0, fiveCents);  
		}
		if(GlobalVar.curDenom == denom.tenCents)
		{
			sortedList.Remove(tenCents); 
			sortedList.Insert(0, tenCents);  
		}
		if(GlobalVar.curDenom == denom.twentyFiveCents)
		{
			sortedList.Remove(twentyFiveCents); 
			sortedList.Insert(0, twentyFiveCents);  
		}
		if(GlobalVar.curDenom == denom.fiftyCents)
		{
			sortedList.Remove(fiftyCents); 
			sortedList.Insert(0, fiftyCents);  
		}
		if(GlobalVar.curDenom == denom.oneDollar)
		{
			sortedList.Remove(oneDollar); 
			sortedList.Insert(0, oneDollar);  
		}
		if(GlobalVar.curDenom == denom.twoDollars)
		{
			sortedList.Remove(twoDollars); 
			sortedList.Insert(0, twoDollars);  
		}
		if(GlobalVar.curDenom == denom.fiveDollars)
		{
			sortedList.Remove(fiveDollars); 
			sortedList.Insert(0, fiveDollars);  
		}
		if(GlobalVar.curDenom == denom.tenDollars)
		{
			sortedList.Remove(tenDollars); 
			sortedList.Insert(0, tenDollars);  
		}
		
	}
	
	/// <summary>
	/// Each raised flag adds its chip once, increments count, clears the flag and sets the matching
	/// toogle flag.
	/// </summary>
	void DenomEnable()
	{
		if(oneCentEnabled == true)
		{
		    denomButtons.Add(oneCent);
            count += 1;
		    oneCentEnabled = false;
			toogle1C = true;
		}
		if(twoCentsEnabled == true)
		{
		    denomButtons.Add(twoCents);
            count += 1;
		    twoCentsEnabled = false;
			toogle2C = true;
		}
		if(fiveCentsEnabled == true)
		{
		    denomButtons.Add(fiveCents);
            count += 1;
		    fiveCentsEnabled = false;
			toogle5C = true;
		}
		if(tenCentsEnabled == true)
		{
		    denomButtons.Add(tenCents);
            count += 1;
		    tenCentsEnabled = false;
			toogle10C = true;
		}
		if(twentyFiveCentsEnabled == true)
		{
		    denomButtons.Add(twentyFiveCents);
            count += 1;
		    twentyFiveCentsEnabled = false;
			toogle25C = true;
		}
		if(fiftyCentsEnabled == true)
		{
		    denomButtons.Add(fiftyCents);
            count += 1;
		    fiftyCentsEnabled = false;
			toogle50C = true;
		}
		if(oneDollarEnabled == true)
		{
		    denomButtons.Add(oneDollar);
            count += 1;
		    oneDollarEnabled = false;
			toogle1D = true;
		}
		if(twoDollarsEnabled == true)
		{
		    denomButtons.Add(twoDollars);
            count += 1;
		    twoDollarsEnabled = false;
			toogle2D = true;
		}
		if(fiveDollarsEnabled == true)
		{
		    denomButtons.Add(fiveDollars);
            count += 1;
		    fiveDollarsEnabled = false;
			toogle5D = true;
		}
		if(tenDollarsEnabled == true)
		{
		    denomButtons.Add(tenDollars);
            count += 1;
		    tenDollarsEnabled = false;
			toogle10D = true;
		}
	}
}
