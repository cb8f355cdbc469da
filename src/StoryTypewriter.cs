/*
 * Shows a paged story with a typewriter effect. fullString holds the current page's text, and cnt
 * says how many of its characters OnGUI draws. Update advances cnt once the delay has passed and
 * turns pages on the arrow keys, while OnGUI offers Previous, Next or Menu buttons. Both routes
 * change page and then call pagefunction, which loads that page's text and resets cnt to 0. Space
 * cycles the GUI skin.
 */
using UnityEngine;

[System.Serializable]
public class StoryTypewriter : MonoBehaviour
{
    public GUISkin[] Skins;
    public GUIStyle bigText;
    
public int cnt;
   /// <summary>
   /// Delay in seconds between characters. It is far below a frame's length, so text grows by about
   /// one character per frame, for example 60 per second at 60 fps.
   /// </summary>
   private  float rate = .001f;
public float next;
    public int X;
    public int Y;
    
public int page = 1;
    /// <summary>
    /// Kept equal to fullString.Length so cnt never passes the end of the text.
    /// </summary>
    private int MAX = 214;
    
    public string cntDone = "no";
    
    public GUIStyle myStyle;
    string fullString = "You've heard it said, 'The early Bird gets the worm.'  \nCorrect?\nWell, not entirely.";
    
    int cont;
    
    public void Update () 
    {
        // Font size follows screen height: 720 px gives 36.
        myStyle.fontSize = (Screen.height / 20);

        if (Input.GetKeyDown(KeyCode.Space))
        {
            cont++;

        }

        MAX = fullString.Length;
// Advances only when the delay has passed and characters remain.
if (cnt < MAX && !(Time.time <= next)) CNT();
// Arrow keys change page with no bounds of their own. pagefunction decides what each number does,
// and pages 0 and 11 go to scene 0.
if (Input.GetKeyDown(KeyCode.RightArrow)) 
{ 
page++;
pagefunction();

}
if (Input.GetKeyDown(KeyCode.LeftArrow)) 
{
    
    page--; 


    pagefunction();
    }

  
    
        }
    
    public void OnGUI()
    {
        if (Skins.Length == 0)
        {
            Debug.LogError("Assign at least 1 sking on the array");

        }
        else
        {
        GUI.skin = Skins[cont % Skins.Length];
        // Substring(0, cnt) needs cnt within fullString.Length, which Update's guard and
        // pagefunction's reset keep true.
        string textShown = fullString.Substring(0,cnt);
    
GUI.Label( new Rect(Screen.width / 4 + 10, Screen.height / 4 - 60, Screen.width / 2 - 10, Screen.height),  textShown, myStyle);
// Page 1 swaps Previous for a Menu button, and from page 9 on Next becomes Menu, so the buttons
// only walk pages 1 to 9.
if (page > 1)
{
    if (GUI.Button(new Rect(Screen.width - Screen.width + 10, Screen.height - 40, 120, 30), "Previous")) { page--; pagefunction(); }
            }
else  

{
if (GUI.Button(new Rect(Screen.width - Screen.width + 10, Screen.height - 40, 70, 30), "Menu")) Application.LoadLevel(0);
}


        if (page < 9)
        {
          if (GUI.Button(new Rect (Screen.width - 80, Screen.height - 40, 70, 30), "Next")) { page++; pagefunction(); }
        }
        else

        {
          if (GUI.Button(new Rect(Screen.width - 80, Screen.height - 40, 70, 30), "Menu")) Application.LoadLevel(0);
        }
        }

    }
    
    public void CNT () {
    MAX = fullString.Length;
// next is set from the current time, so frame gaps are not made up and each call adds exactly one
// character.
cnt++;

next = rate + Time.time;
}
   
    public void pagefunction () {
	
	// Each page case sets the text, restarts typing at 0 and refreshes MAX. A page number with no
	// case leaves the current text as it is.
	switch (page)
	{
		// Stepping back from page 1 leaves for scene 0.
		case 0:

     Application.LoadLevel(0);
			break;
		case 1:
		fullString = "You've heard it said, 'The early Bird gets the worm.'  \nCorrect?\nWell, not entirely.";
		cnt = 0;
		 MAX = fullString.Length;


		break;
		
		case 2:
       
        fullString = "The more accurate statement would be...\n'The early Bird gets the worm only after pummeling it with a strategic array of gun turrets.'";
        cnt = 0;
		 MAX = fullString.Length;

		break;
		
		case 3:
              
        fullString = "Why the strategic array of gun turrets you ask?\nAren?t birds strong enough to take down small, defenseless worms?";
        cnt = 0;
		 MAX = fullString.Length;

		break;
			
		case 4:
     
        fullString = "No, actually.\nIf a bird tried to just grab a worm, it would most likely get a fireball through the gullet.";
        cnt = 0;
		 MAX = fullString.Length;

		break;
			
		case 5:
     
        fullString = "Absurd, worms shooting fireballs, you say.\nBut of course!\nHow else do you think they dig through the dirt?\nYou didn?t think they ate it, did you?*\n\n\n\n*Have you ever seen a worm eat dirt? No? Exactly!";
        cnt = 0;
		 MAX = fullString.Length;

		break;

        case 6:
       
        fullString = "\n\n\n\nWelcome to WAAB. \n(Worm Army Against Birds.) \n\n";
        cnt = 0;
        MAX = fullString.Length;

		break;
			
		case 7:
     
        fullString = "WAAB is always in need of new recruits to be trained in the art of worm warfare, and that?s why you?re here.**\n\n\n\n**You didn?t think you were playing a game did you???";
        cnt = 0;
		 MAX = fullString.Length;

		break;
		
		case 8:
        fullString = "The Worminator is WAAB?s primary and main training ground, realistic to the last detail.***\n\n\n\n***Except for the part where you die, don?t worry";
        cnt = 0;
		 MAX = fullString.Length;

		break;
		
		case 9:
        fullString = "Located in the Mythical...er, Mystical Floating Isles, The Worminator will teach you all you need to know to survive and fight!****\n\n\n\n****Survival not guaranteed outside the Worminator. Read all the fine print next time.";
        cnt = 0;
		 MAX = fullString.Length;

		break;
		
		// Page 10 is reached only with the right arrow.
		case 10:
        fullString = "To get you started, here?s the first three lesson. Learn them well.\n\nLESSON 1: Shoot fast, shoot first.\n\nLESSON 2: Never give up the fight.\n\nLESSON 3: Get up late.";
        cnt = 0;
		 MAX = fullString.Length;

		break;

		// Stepping forward past page 10 returns to scene 0.
		case 11:
			
			Application.LoadLevel(0);
		break;

        
	}}}
