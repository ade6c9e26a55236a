/*
 * Holds shared bet settings per denomination as static fields, plus the selected denomination tab.
 * For each suffix from 1C to 10D there is an increment, a starting bet, a minimum, a maximum and a
 * jackpot value. Nothing here assigns them, so each stays 0 until other code writes it.
 */
using UnityEngine;

internal static class GlobalDenom {
		//denom select tab
		public static int tabSelect;
			
		//denom
		public static float incBet1C;
		public static float initBet1C;
		public static float minBet1C;
		public static float maxBet1C;
		public static float jp1C;

		/// <summary>
		/// Each later group repeats the 1C layout in the same order (increment, initial, minimum,
		/// maximum, jackpot), with only the suffix changed.
		/// </summary>
		public static float incBet2C;
		public static float initBet2C;
		public static float minBet2C;
		public static float maxBet2C;
		public static float jp2C;

		public static float incBet5C;
		public static float initBet5C;
		public static float minBet5C;
		public static float maxBet5C;
		public static float jp5C;

		public static float incBet10C;
		public static float initBet10C;
		public static float minBet10C;
		public static float maxBet10C;
		public static float jp10C;

		public static float incBet25C;
		public static float initBet25C;
		public static float minBet25C;
		public static float maxBet25C;
		public static float jp25C;

		public static float incBet50C;
		public static float initBet50C;
		public static float minBet50C;
		public static float maxBet50C;
		public static float jp50C;

		/// <summary>
		/// The D groups follow the C groups with the same five fields.
		/// </summary>
		public static float incBet1D;
		public static float initBet1D;
		public static float minBet1D;
		public static float maxBet1D;
		public static float jp1D;

		public static float incBet2D;
		public static float initBet2D;
		public static float minBet2D;
		public static float maxBet2D;
		public static float jp2D;

		public static float incBet5D;
		public static float initBet5D;
		public static float minBet5D;
		public static float maxBet5D;
		public static float jp5D;

		public static float incBet10D;
		public static float initBet10D;
		public static float minBet10D;
		public static float maxBet10D;
		public static float jp10D;
}
