using UnityEngine;

//displays current jackpot value for the 0.50 denom
public class FiftyCentChip : MonoBehaviour
{
    private TextMesh creditText;
	public	static float total;
	public float number;

    void Start()
    {
		// Static total is shared, so the last instance to start sets it. For example, base 0.5
		// with number 1 gives 125.
		total = GlobalDenom.jp50C*number*250f; //set initial value
        creditText = GetComponent<TextMesh>();
    }

    void Update()
    {
        // Format "#,0.00" shows 1250 as "1,250.00".
        creditText.text = total.ToString("#,0.00");
    }
}
