/*
 * Turns a quick-pick request into a random ticket. When GlobalVar.randomCount holds a count from 2
 * to 10, Update calls draw.ResetGame, draws that many distinct numbers from 1 to 80, marks them in
 * GlobalVar.selectNumbers and sets selectCounter to the count. PopluateRandom zeroes randomCount,
 * so each request is served on a single frame. Counts of 0, 1 or above 10 match no case and leave
 * the board alone.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class QuickPickNumbers : MonoBehaviour
{
	
	[Header("Script Reference")]
	public BallDraw draw;
	
	[Header("Random Quick Pick Numbers")]
	public int[] randomNumbers;

	[Header("Initial 80 Numbers")]
	public List<int> tileNumbers = new List<int>(80);


	void Start()
	{
		
	}


	void Update()
	{
		// The switch reads randomCount before PopluateRandom zeroes it, so each case marks exactly
		// as many entries as the new array holds. Example: randomCount 3 might draw 17, 42 and 80
		// and set selectNumbers[16], [41] and [79].
		switch(GlobalVar.randomCount)
		{
			case 2:
				PopluateRandom();
				// Tile numbers run 1 to 80 but indices run 0 to 79, hence the minus one.
				GlobalVar.selectNumbers[randomNumbers[0]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[1]-1] = true;
				GlobalVar.selectCounter = 2;
				break;
			case 3:
				PopluateRandom();
				GlobalVar.selectNumbers[randomNumbers[0]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[1]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[2]-1] = true;
				GlobalVar.selectCounter = 3;
				break;
			case 4:
				PopluateRandom();
				GlobalVar.selectNumbers[randomNumbers[0]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[1]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[2]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[3]-1] = true;
				GlobalVar.selectCounter = 4;
				break;
			case 5:
				PopluateRandom();
				GlobalVar.selectNumbers[randomNumbers[0]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[1]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[2]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[3]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[4]-1] = true;
				GlobalVar.selectCounter = 5;
				break;
			case 6:
				PopluateRandom();
				GlobalVar.selectNumbers[randomNumbers[0]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[1]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[2]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[3]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[4]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[5]-1] = true;
				GlobalVar.selectCounter = 6;
				break;
			case 7:
				PopluateRandom();
				GlobalVar.selectNumbers[randomNumbers[0]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[1]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[2]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[3]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[4]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[5]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[6]-1] = true;
				GlobalVar.selectCounter = 7;
				break;
			case 8:
				PopluateRandom();
				GlobalVar.selectNumbers[randomNumbers[0]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[1]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[2]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[3]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[4]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[5]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[6]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[7]-1] = true;
				GlobalVar.selectCounter = 8;
				break;
			case 9:
				PopluateRandom();
				GlobalVar.selectNumbers[randomNumbers[0]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[1]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[2]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[3]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[4]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[5]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[6]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[7]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[8]-1] = true;
				GlobalVar.selectCounter = 9;
				break;
			case 10:
				PopluateRandom();
				GlobalVar.selectNumbers[randomNumbers[0]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[1]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[2]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[3]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[4]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[5]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[6]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[7]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[8]-1] = true;
				GlobalVar.selectNumbers[randomNumbers[9]-1] = true;
				GlobalVar.selectCounter = 10;
				break;
		}
		
	}

	private void PopluateRandom()
	{
		GlobalVar.resetSelectCounter = true;

		draw.ResetGame();

		// Refilling the pool with 1 to 80 on every request means earlier tickets never shrink the
		// next draw.
		tileNumbers.Clear();
		for (int x = 1; x < 81; x++)
		{
			tileNumbers.Add(x);
		}

		// Sized from randomCount, which the switch has already matched to 2 to 10.
		randomNumbers = new int[GlobalVar.randomCount];
		for (int z = 0; z < randomNumbers.Length; z ++)
		{
			// Taking a random index and removing that entry keeps every pick distinct without
			// retries. Random.Range with int arguments excludes the upper bound, so the index
			// always falls inside the shrinking list.
			int randomIndex = Random.Range(0, tileNumbers.Count);
			randomNumbers[z] = tileNumbers[randomIndex];
			tileNumbers.RemoveAt(randomIndex);
		}
		// Ending the request here stops Update from drawing a new ticket every frame.
		GlobalVar.randomCount = 0;
	}

}
