using UnityEngine;

public class CreditDisplay : MonoBehaviour {
		public GameObject smCreditCur;
		public GameObject lrgCreditCur;
		public GameObject credit;

		/// <summary>
		/// Credit mode shows the small currency sign and the credit text. Currency and hybrid modes
		/// show only the large sign; they win over the credit flag, which the labels set at start.
		/// </summary>
		void Update () {
				if (GlobalVar.credit && !(GlobalVar.currency || GlobalVar.hybrid)) {
						smCreditCur.SetActive (true);
						credit.SetActive (true);
						lrgCreditCur.SetActive (false);
				} else if (GlobalVar.currency || GlobalVar.hybrid) {
						smCreditCur.SetActive (false);
						credit.SetActive (false);
						lrgCreditCur.SetActive (true);
				}
		}
}
