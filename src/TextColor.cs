/*
 * Shows GlobalVar.feverWin on this TextMesh each frame. In currency mode it shows two decimals; in
 * credit or hybrid mode it shows the value times 100 with none. White and Yellow switch the text
 * colour.
 */
using UnityEngine;

public class TextColor : MonoBehaviour
{
    private TextMesh creditText; //the text object to display the wins
    public Color yellow;
    public float countUp;

    public void Start()
	{
        creditText = GetComponent<TextMesh>(); 
		yellow = new Color32(255, 255, 0, 255);
    }

	
    public void White()
    {
        creditText.color = Color.white;
    }
    public void Yellow()
    {
        creditText.color = yellow;
    }
    

    public void Update()
    {
        if(GlobalVar.currency) //if our current game state is currency
		{
			countUp = GlobalVar.feverWin;
            creditText.text = GlobalVar.feverWin.ToString("#0.00");
			
        }
		
		else if(GlobalVar.credit || GlobalVar.hybrid)
		{
			// Example: a feverWin of 1.25 displays as 125.
			countUp = GlobalVar.feverWin*100f;
			creditText.text = countUp.ToString("#0");
		}
			
    }
}
