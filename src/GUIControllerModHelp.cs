/*
 * Shows an info page for one game unit, with its name, description and stats, picked by public
 * static flags. OnGUI runs one block per flag: it copies that unit's three strings into the shared
 * blerbBlerb, nameName and specsSpecs fields, then calls blerb to draw them. A final block shows
 * the navigation hint when no unit flag is set. Update scales the three styles' fonts to the
 * screen height every frame.
 */
using UnityEngine;

[System.Serializable]
public class GUIControllerModHelp : MonoBehaviour
{
      
       public static  bool TURRET1 = false;
       public static  bool TURRET2 = false;
       public static  bool TURRET3 = false;
       public static  bool TURRET4 = false;
       public static  bool WORM = false;
       public static  bool TELEPORT = false;
    
    
	/// <summary>
	/// Starts true and nothing here clears it, so its hint block draws for as long as it stays set.
	/// </summary>
	public static bool NONE = true;

	string turret1Blerb 	= "Often undervalued, Code Red turrets have been the death of many cocky worms.\nFinding strength in numbers and with the ability of distraction, \nCode Red is still something to be wary of.";
	string turret2Blerb 	= "With the most powerful fire-rate, \nCode Green can devestate a worm in 1.12 seconds.\nIts seemingly inexsaustable ammunition can easily pin down careless worms.";
    string turret3Blerb = "Code yellow turrets boast a new innovation: Mag-Lev-Itication.\nWith extreame accuracy,\nCode Yellow can succesfully target worms in places no other towers can reach.";
    string turret4Blerb = "Steer clear of Code Blue.\nNot launching any projectiles, these towers are still to be feared.\nWhen a worm comes into contact with the blue pulse it emets,\nall agility is frozen. I repeat\nSTEER CLEAR."; 
	string noneBlerb 		= "Use Left and Right Arrows to navigate this menu";
	string wormBlerb 		= 
							"This is you\n" +
							"Use the arrow keys or WSAD to move around\n" +
							"Use spacebar to shoot\n\n" +
							"The object of this training excercise is to destroy all turrets with your fireballs\n" +
							"You will be put through a week of training with five arenas per day";
	string teleportBlerb 	= "This is Your Mode of transport from Isle to Isle";
	
	string turret1Name 	= "Code Red:\nTurret";
	string turret2Name 	= "Code Green:\nMachine Gun";
	string turret3Name = "Code Yellow:\nSniper";
	string turret4Name = "Code Blue:\nShockwave";
    string noneName 		= string.Empty;
	string wormName 		= "Code Brown:\nWorm";
	string teleportName 	= "Code White:\nTeleport";
	
	
	string turret1Specs 	= "Fire Rate: 1/s\nManuvrability: Average\nPoints: 80";
	string turret2Specs 	= "Fire Rate : 10/s\nManuverability: Low\nPoints: 100";
    string turret3Specs = "Fire Rate: 1/2s\nManuverability: High\nPoints: 110";
    string turret4Specs = "Fire Rate: 1/2.598s\nManuverability: None\nPoints: 50";
    string noneSpecs 		= string.Empty;
	string wormSpecs 		= "Fire Rate: 1/s\nPoints: -10 tail loss\n-30 life loss";
	string teleportSpecs 	= string.Empty;

	
	public GUIStyle blerbStyle;
	public GUIStyle nameStyle;
	
	public GUIStyle specsStyle;


	
	/// <summary>
	/// Holds the text for the current draw. Each block overwrites all three fields before calling
	/// blerb, so no text carries over from one unit to the next.
	/// </summary>
	string blerbBlerb = string.Empty;
	string nameName = string.Empty;
	string specsSpecs = string.Empty;
    
    public void Update() {
            // Fonts follow screen height. At 720 px this gives 27 (720/26.1 truncated), 62
            // (720/11.5 truncated) and 60 (integer division by 12).
            blerbStyle.fontSize = (int)(Screen.height / 26.1f);
            nameStyle.fontSize = (int)(Screen.height / 11.5f);
            specsStyle.fontSize = (Screen.height / 12);
    }
    public void OnGUI()
    {



        // The blocks are separate ifs rather than else-ifs, so every true flag draws its own
        // labels, and several true flags overlap on screen.
        if ((NONE == true))
		{
			blerbBlerb = noneBlerb;
			nameName = noneName;
			specsSpecs = noneSpecs;
			blerb();
		}
		if (TURRET1 == true) 
        {
      
            blerbBlerb = turret1Blerb;
			nameName = turret1Name;
			specsSpecs = turret1Specs;
			blerb();
		}
		if (TURRET2 == true) 
        {
     
            blerbBlerb = turret2Blerb;
			nameName = turret2Name;
			specsSpecs = turret2Specs;
			blerb();
		}
        if (TURRET3 == true)
        {

            blerbBlerb = turret3Blerb;
            nameName = turret3Name;
            specsSpecs = turret3Specs;
            blerb();
        }
        if (TURRET4 == true)
        {

            blerbBlerb = turret4Blerb;
            nameName = turret4Name;
            specsSpecs = turret4Specs;
            blerb();
        }
        if (WORM == true) 
        {
     
            blerbBlerb = wormBlerb;
			nameName = wormName;
			specsSpecs = wormSpecs;
			blerb();
		}
        if (TELEPORT == true)
        {

            blerbBlerb = teleportBlerb;
            nameName = teleportName;
            specsSpecs = teleportSpecs;
            blerb();
        }
        // Catch-all for no unit flag being set. While NONE is also true, this hint is drawn by
        // both this block and the first one.
        if (TELEPORT == false && WORM == false && TURRET4 == false && TURRET3 == false && TURRET2 == false && TURRET1 == false)
            {
            blerbBlerb = noneBlerb;
            nameName = noneName;
            specsSpecs = noneSpecs;
            blerb();
        }
}
    /// <summary>
    /// Draws whatever the three fields currently hold, so callers must fill them first. Each label
    /// spans about the whole screen, so where the text sits inside it comes from the style.
    /// </summary>
    public void blerb()
    {
        GUI.Label(new Rect(0, 20, Screen.width, Screen.height), blerbBlerb, blerbStyle);
        // The name rect is inset 10 px on each side, and the specs rect starts 20 px above the top
        // edge.
        GUI.Label(new Rect(10, 0, Screen.width - 20, Screen.height - 20), nameName, nameStyle);
        GUI.Label(new Rect(10, -20, Screen.width, Screen.height), specsSpecs, specsStyle);
    }
    public void Main()
    {
        
    }
}
