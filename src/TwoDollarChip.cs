using UnityEngine;

//displays current jackpot value for the 2.00 denom
public class TwoDollarChip : MonoBehaviour
{
    private TextMesh creditText;
	public	static float total;
	public float number;

    void Start()
    {
		// Static total is shared by all instances. For example, base 2 × 1 × 250 = 500.00.
		total = GlobalDenom.jp2D*number*250f; //set initial value
        creditText = GetComponent<TextMesh>();
    }

    void Update()
    {
        creditText.text = total.ToString("#,0.00");
    }
}
