/*
 * Pays a keno result each frame. Update calls MarkCheck, which uses the pick count in
 * GlobalVar.selectCounter to choose a paytable row. That row's method maps GlobalVar.hitCount to a
 * win level and passes it to Paytable.the.SetCurrentWin. Each paying case zeroes hitCount, so the
 * same hit count is not paid again on the next frame. Hit counts below a row's first paying case
 * pay nothing and leave hitCount unchanged.
 */
using UnityEngine;

//Reward our tiles with respective win amounts
public class Results : MonoBehaviour
{

	void Update()
	{
		MarkCheck();
	}

	//2 picks
	public void MarkTwo()
	{
		// With 2 picks even a single hit pays: 1 hit gives level 7 and 2 hits give level 8.
		switch(GlobalVar.hitCount)
		{
			case 1:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_7);
				GlobalVar.hitCount = 0;
				break;
			case 2:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_8);
				GlobalVar.hitCount = 0;
				break;
		}
		
	}

	//3 picks
	public void MarkThree()
	{
		// Zero or one hit out of three matches no case and pays nothing.
		switch(GlobalVar.hitCount)
		{
			case 2:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_7);
				GlobalVar.hitCount = 0;
				break;
			case 3:
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_8);
				GlobalVar.hitCount = 0;
				break;
		}
	}

	//4 picks
	public void MarkFour()
	{
		// Levels rise by one for each extra hit. Every row's full match lands on level 8.
		switch(GlobalVar.hitCount)
		{
			case 2:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_6);
				GlobalVar.hitCount = 0;
				break;
			case 3:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_7);
				GlobalVar.hitCount = 0;
				break;
			case 4:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_8);
				GlobalVar.hitCount = 0;
				break;

		}
	}

	//5 picks
	public void MarkFive()
	{
		switch(GlobalVar.hitCount)
		{
			case 3:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_6);
				GlobalVar.hitCount = 0;
				break;
			case 4:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_7);
				GlobalVar.hitCount = 0;
				break;
			case 5:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_8);
				GlobalVar.hitCount = 0;
				break;
		}
	}

	//6 picks
	public void MarkSix()
	{
		// Six picks is the first row to reach level 5, starting at 3 hits.
		switch(GlobalVar.hitCount)
		{ 
			case 3:
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_5);
				GlobalVar.hitCount = 0;
				break;
			case 4:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_6);
				GlobalVar.hitCount = 0;
				break;
			case 5:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_7);
				GlobalVar.hitCount = 0;
				break;
			case 6:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_8);
				GlobalVar.hitCount = 0;
				break;
		}
	}

	//7 picks
	public void MarkSeven()
	{
		switch(GlobalVar.hitCount)
		{
			case 3:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_4);
				GlobalVar.hitCount = 0;
				break;
			case 4:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_5);
				GlobalVar.hitCount = 0;
				break;
			case 5:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_6);
				GlobalVar.hitCount = 0;
				break;
			case 6:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_7);
				GlobalVar.hitCount = 0;
				break;
			case 7:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_8);
				GlobalVar.hitCount = 0;
				break;
		}
	}

	//8 picks
	public void MarkEight()
	{
		// Example: 8 picks with 5 hits lands on case 5 and sets level 5, while 2 hits matches no
		// case and pays nothing.
		switch(GlobalVar.hitCount)
		{
			case 3:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_3);
				GlobalVar.hitCount = 0;
				break;
			case 4:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_4);
				GlobalVar.hitCount = 0;
				break;
			case 5:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_5);
				GlobalVar.hitCount = 0;
				break;
			case 6:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_6);
				GlobalVar.hitCount = 0;
				break;
			case 7:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_7);
				GlobalVar.hitCount = 0;
				break;
			case 8:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_8);
				GlobalVar.hitCount = 0;
				break;
		}
	}

	//9 picks
	public void MarkNine()
	{
		switch(GlobalVar.hitCount)
		{
			case 4:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_3);
				GlobalVar.hitCount = 0;
				break;
			case 5:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_4);
				GlobalVar.hitCount = 0;
				break;
			case 6:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_5);
				GlobalVar.hitCount = 0;
				break;
			case 7:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_6);
				GlobalVar.hitCount = 0;
				break;
			case 8:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_7);
				GlobalVar.hitCount = 0;
				break;
			case 9:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_8);
				GlobalVar.hitCount = 0;
				break;
		}
	}

	//10 picks
	public void MarkTen()
	{
		// Ten picks is the only row that starts as low as level 2.
		switch(GlobalVar.hitCount)
		{
			case 4:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_2);
				GlobalVar.hitCount = 0;
				break;
			case 5:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_3);
				GlobalVar.hitCount = 0;
				break;
			case 6:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_4);
				GlobalVar.hitCount = 0;
				break;
			case 7:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_5);
				GlobalVar.hitCount = 0;
				break;
			case 8:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_6);
				GlobalVar.hitCount = 0;
				break;
			case 9:
				//credit
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_7);
				GlobalVar.hitCount = 0;
				break;
			case 10:
				//credit
				GlobalVar.wonJp = true;
				Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_8);
				GlobalVar.hitCount = 0;
				break;
		}
	}

	public void MarkCheck()
	{
		// Cases 0 and 1 pay nothing, and any value above 10 falls through the switch the same way.
		switch(GlobalVar.selectCounter)
		{
			case 0:
				break;
			case 1:
				break;
			case 2:
				MarkTwo();
				break;
			case 3:
				MarkThree();
				break;
			case 4:
				MarkFour();
				break;
			case 5:
				MarkFive();
				break;
			case 6:
				MarkSix();
				break;
			case 7:
				MarkSeven();
				break;
			case 8:
				MarkEight();
				break;
			case 9:
				MarkNine();
				break;
			case 10:
				MarkTen();
				break;
		}
	}

	
}
