using UnityEngine;

//displays current jackpot value for the 10.00 denom
public class TenDollarChip : MonoBehaviour
{
    private TextMesh creditText;
	public	static float total;
	public float number;

    void Start()
    {
		// Static total is shared by every instance. For example, base 10 × 1 × 250 = 2,500.00.
		total = GlobalDenom.jp10D*number*250f; //set initial value
        creditText = GetComponent<TextMesh>();
    }

    void Update()
    {
        creditText.text = total.ToString("#,0.00");
    }
}
