using UnityEngine;

//displays current jackpot value for the 5.00 denom
public class FiveDollarChip : MonoBehaviour
{
    private TextMesh creditText;
	public	static float total;
	public float number;

    void Start()
    {
		// Static total is shared by all instances. For example, base 5 × 1 × 250 = 1,250.00.
		total = GlobalDenom.jp5D*number*250f; //set initial value
        creditText = GetComponent<TextMesh>();
    }

    void Update()
    {
        creditText.text = total.ToString("#,0.00");
    }
}
