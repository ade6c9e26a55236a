/*
 * Holds all game audio sources on one scene object, so that other scripts can play them through
 * the static reference the.
 */
using UnityEngine;

public class SoundsManager : MonoBehaviour {
	public static SoundsManager the;
	
	[Header("Buttons")]
	public AudioSource betUpSound;
	public AudioSource playSound;
	public AudioSource betMaxButton;
	public AudioSource help;
	public AudioSource buttons;
	public AudioSource denomFly;
	public AudioSource quickPick;

	[Header ("Other")]
	public AudioSource denomChipSound;
	public AudioSource winChime;	
	public AudioSource ballDraw;
	public AudioSource tileOn;
	public AudioSource tileOff;
	public AudioSource tileHit;
	public AudioSource congrats;

	[Header ("Bonus")]
	public AudioSource birds;
	public AudioSource bonusMusic;
	public AudioSource win;
	public AudioSource wheelSpin;
	public AudioSource pow;

	[Header ("Fever")]
	public AudioSource thunder;
	public AudioSource feverMusic;
	public AudioSource rainStop;

	// Use this for initialization
	void Start () {
		// The static the is null until this Start runs; if several instances exist, the last one
		// to run Start is kept.
		the = this;
	}
}
