/*
 * Draws a sample menu of labels, a button, sliders and scrollbars, and lets Space cycle through
 * the assigned skins.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuGui : MonoBehaviour
{
    public GUISkin[] Skins; 
    
	private float hSliderValue;
	private float vSliderValue;
	private float hSValue;
	private float vSValue;
    int cont;
    
    public void Update() {
        if (Input.GetKeyDown(KeyCode.Space))
                {
                cont++;

                }
    }
	public void OnGUI()
    {
		
	
        // An empty array would make the modulo below divide by zero. Instead nothing is drawn and
        // an error is logged on every GUI call.
        if (Skins.Length == 0)
        {
            Debug.LogError("Assign at least 1 sking on the array");
           
        }
        else
        {
        // cont counts Space presses, and the modulo wraps it into the array: with 3 skins, cont 4
        // picks skin 1.
        GUI.skin = Skins[cont % Skins.Length];

        GUI.Label(new Rect(10, 10, 100, 20),"Menu");
		
		GUI.Box(new Rect(10, 50, 50, 50),"Main Menu" );
		
        
		if (GUI.Button(new Rect(10, 110, 70, 30), "Continue"))  
        
			Debug.Log("Button has been pressed");
		
		hSliderValue = GUI.HorizontalSlider(new Rect(10, 150, 100, 30), hSliderValue, 0, 10);
		// Vertical controls give their range top-first, 10 then 0.
		vSliderValue = GUI.VerticalSlider(new Rect(10, 170, 100, 30), vSliderValue,10,  0);
		
		// Scrollbars use a thumb size of 1 within a 0–10 range.
		hSValue = GUI.HorizontalScrollbar(new Rect(10, 210, 100, 30), hSValue, 1, 0, 10);
		vSValue = GUI.VerticalScrollbar(new Rect(10, 230, 100, 30), vSValue, 1, 10, 0);
        }
		
		
	}
}
