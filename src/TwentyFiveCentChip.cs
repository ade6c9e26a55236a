using UnityEngine;

//displays current jackpot value for the 0.25 denom
public class TwentyFiveCentChip : MonoBehaviour
{
    private TextMesh creditText;
	public	static float total;
	public float number;

    void Start()
    {
		// Static total is shared by every instance. For example, base 0.25 × 1 × 250 = 62.50.
		total = GlobalDenom.jp25C*number*250f; //set initial value
        creditText = GetComponent<TextMesh>();
    }

    void Update()
    {
        creditText.text = total.ToString("#,0.00");
    }
}
