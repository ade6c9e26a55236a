using UnityEngine;

//displays current jackpot value for the 1.00 denom
public class OneDollarChip : MonoBehaviour
{
    private TextMesh creditText;
	public float number;
	public	static float total;

    void Start()
    {
		// Static total is shared by all instances. For example, base 1 × 1 × 250 = 250.00.
		total = GlobalDenom.jp1D*number*250f; //set initial value
        creditText = GetComponent<TextMesh>();
    }

    void Update()
    {
        creditText.text = total.ToString("#,0.00");
    }
}
