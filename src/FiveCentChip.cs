using UnityEngine;

//displays current jackpot value for the 0.05 denom
public class FiveCentChip : MonoBehaviour
{
    private TextMesh creditText;
	public	static float total;
	public float number;

    void Start()
    {
		// Static total is shared by all instances. For example, base 0.05 × 1 × 250 = 12.50.
		total = GlobalDenom.jp5C*number*250f; //set initial value
        creditText = GetComponent<TextMesh>();
    }

    void Update()
    {
        creditText.text = total.ToString("#,0.00");
    }
}
