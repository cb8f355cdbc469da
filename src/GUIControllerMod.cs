/*
 * Draws a moving texture strip and, while the static show flag is set, a pause menu with a normal
 * page and an Options page, tracked by the menu string. Update keeps the strip offset, the spawn
 * label and the page state current, and OnGUI draws from them. The buttons change other scripts'
 * static state: the pause flags and time scale on Resume, and MoveAround.ONLEVEL and
 * MoveAround.rotateSpeed from Options.
 */
using UnityEngine;

[System.Serializable]
public class GUIControllerMod : MonoBehaviour
{
    public GUISkin Skin; 
    
    public Texture aTexture;
    
	public GUIStyle myStyle2;
    private float hSValue;
    private float vSValue;
    int cont;
    /// <summary>
    /// Static, so one value is shared by every instance and can be read or set without a reference.
    /// </summary>
    public static bool show = false;
    
    string menu = "normal";
    
	string respawnOnLevel;
    
    public float nextTime;
    
    private float timeTillNextTime = .01f;
    
    public float move;
    public void Update() {
		if (Input.GetKeyDown(KeyCode.Space))
        {
            cont++;

        }
        // Whenever the menu is hidden the page falls back to normal, so reopening it never starts
        // on Options.
        if (show == false) menu = "normal";
        
        // move steps once per elapsed 0.01 s but at most once per frame. At 60 fps the texture x
        // grows by 7 px a frame, about 420 px per second.
        if (Time.time > nextTime)
        {
            nextTime = Time.time + timeTillNextTime;
            move += 1;
        }
        
		if (MoveAround.ONLEVEL == true) {
			respawnOnLevel = "On Level";
		} else {
			respawnOnLevel = "On Prev Level";
		}
    }
    public void OnGUI()
    {

       
		GUI.skin = Skin;
       // Style 4 of the skin takes the button's states, border and padding before the Spawn button
       // draws with it.
       GUIStyle newMainMenu = Skin.customStyles[4];
       newMainMenu.hover = Skin.button.hover;
       newMainMenu.active = Skin.button.active;
       newMainMenu.normal = Skin.button.normal;
       newMainMenu.border = Skin.button.border;
       newMainMenu.padding = Skin.button.padding;
       
		
        GUI.DrawTexture (new Rect(move * 7, 30, 256, 128), aTexture, ScaleMode.StretchToFill, true, 10);
        if (show) {
        GUI.Box(new Rect (Screen.width / 2 - 10, Screen.height / 2 - 115, 110, 160), string.Empty);

		if (menu == "normal") {
        if (GUI.Button(new Rect(Screen.width / 2 + 10, Screen.height / 2 - 70, 70, 30), "Menu")) Application.LoadLevel(0);

        if (GUI.Button(new Rect(Screen.width / 2 - 5, Screen.height / 2 - 110, 100, 30), "Resume")) 
            {
              // Resume clears all three pause flags and restores time scale 1.
              MoveAround.pause = false;
              Player1.pause = false;
              Player2.pause = false;
            
            Time.timeScale = 1;
              }
              if (GUI.Button(new Rect(Screen.width / 2 - 5, Screen.height / 2 - 30, 100, 30), "Options")) menu = "Options";
        
			
			if (GUI.Button(new Rect(Screen.width / 2 + 10, Screen.height / 2 + 10, 70, 30), "Quit")) Application.Quit();
		}

		
		if (menu == "Options") {
			
			if(GUI.Button(new Rect(Screen.width / 2 + 10, Screen.height / 2 - 110, 70, 30), "Back")) menu = "normal"; 
			 // Each click flips MoveAround.ONLEVEL, and the button text follows once Update
			 // rebuilds respawnOnLevel.
			 if(GUI.Button(new Rect(Screen.width / 2 + 10, Screen.height / 2 - 30, 70, 30), "Spawn: \n" + respawnOnLevel, newMainMenu)) 
            {

                if (MoveAround.ONLEVEL == true) MoveAround.ONLEVEL = false; else MoveAround.ONLEVEL = true;
            }
				 
         
			 // Drawn before the slider, so it shows the value from before this frame's drag.
			 GUI.Label(new Rect(Screen.width / 2 - 5, Screen.height / 2 - 50, 200, 20), "Sensitivity: " + MoveAround.rotateSpeed, myStyle2); 

			 // The 0–20 slider value is truncated to an int, so a drag to 7.8 stores 7.
			 MoveAround.rotateSpeed = (int)(GUI.HorizontalSlider(new Rect(Screen.width / 2 -5, Screen.height / 2 - 70, 100, 30), MoveAround.rotateSpeed, 0, 20));

		}
        }
    }
    
    public void Main()
    {
      
    }
}
