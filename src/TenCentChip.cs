using UnityEngine;

//displays current jackpot value for the 0.10 denom
public class TenCentChip : MonoBehaviour
{
    private TextMesh creditText;
	public	static float total;
	public float number;

    void Start()
    {
		// Static total is shared by all instances. For example, base 0.1 × 1 × 250 = 25.00.
		total = GlobalDenom.jp10C*number*250f; //set initial value
        creditText = GetComponent<TextMesh>();
    }

    void Update()
    {
        creditText.text = total.ToString("#,0.00");
    }
}
