using UnityEngine;

//displays current jackpot value for the 0.02 denom
public class TwoCentChip : MonoBehaviour
{
    private TextMesh creditText;
	public	static float total;
	public float number;

    void Start()
    {
		// Static total is shared by all instances. For example, base 0.02 × 1 × 250 = 5.00.
		total = GlobalDenom.jp2C*number*250f; //set initial value
        creditText = GetComponent<TextMesh>();
    }

    void Update()
    {
        creditText.text = total.ToString("#,0.00");
    }
}
