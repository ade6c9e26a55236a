using UnityEngine;

//displays current jackpot value for the 0.01 denom
public class OneCentChip : MonoBehaviour
{
    private TextMesh creditText;
	public	static float total;
	public float number;

    void Start()
    {
		// Static total is shared by all instances. For example, base 0.01 × 2 × 250 = 5.00.
		total = GlobalDenom.jp1C*number*250f; //set initial value
        creditText = GetComponent<TextMesh>();
    }

    void Update()
    {
        creditText.text = total.ToString("#,0.00");
    }
}
