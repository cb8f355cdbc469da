/*
 * Draws a settings screen with Unity's immediate-mode GUI, rebuilt and hit-tested on every OnGUI
 * call. Its controls write straight into shared state: the sensitivity slider and respawn buttons
 * into MoveAround's statics, the quality buttons into QualitySettings, the resolution buttons into
 * Screen, and Menu loads the first scene. Update handles the F fullscreen shortcut and rewrites
 * the respawn label text from MoveAround.ONLEVEL each frame. Screen.fullScreen decides which of
 * two matching resolution panels is drawn, so a size change keeps the current mode.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Runtime.CompilerServices;
using Object=UnityEngine.Object;

[Serializable]
public class Options : UnityEngine.MonoBehaviour
{
	public GUISkin Skin;
	/// <summary>
	/// Text for the respawn row; Update rewrites it every frame from MoveAround.ONLEVEL, so the
	/// text a button sets here is replaced by the matching text on the next Update.
	/// </summary>
	private string respawnOnLevel;
	
	public virtual void Update(){
		// F for Full Screen Mode
		if (UnityEngine.Input.GetKeyDown(KeyCode.F)){
			// OnGUI reads Screen.fullScreen to pick which resolution panel to draw, so this key
			// also swaps the panel.
			Screen.fullScreen = !Screen.fullScreen ;
			MonoBehaviour.print("Working");
		}
 		if (MoveAround.ONLEVEL)
 			respawnOnLevel = "On Level";
 		else
 			respawnOnLevel = "On Previous Level";
	}
	
	public virtual void OnGUI(){
		// Skin needs at least four custom styles: 0 for buttons, 1 for labels and groups, 2 for
		// the sensitivity text and 3 for the respawn label; fewer throws an index error on every
		// GUI pass.
		var button = Skin.customStyles[0];
		var label = Skin.customStyles[1];
		var secondaryButton = Skin.customStyles[3];
		// GUIStyle is a reference type, so these lines change the skin's first custom style
		// itself, copying the default button's states, border and padding onto it on every call.
		button.hover = Skin.button.hover;
		button.active = Skin.button.active;
		button.normal = Skin.button.normal;
		button.border = Skin.button.border;
		button.padding = Skin.button.padding;
		
		// Set before any control is drawn so controls without an explicit style, such as Menu, use
		// this skin.
		GUI.skin = Skin;
		
		var sensitivity = Skin.customStyles[2];
		sensitivity.fontSize = 15;
		// Display the screen size
		GUI.Label(new Rect(0, 10, Screen.width, Screen.height),"Screen Size" + "\nCurrent Screen Size: " + Screen.width + " X " + Screen.height, label);
		
		
		// MENU Button
		if (GUI.Button(new Rect(10, Screen.height - 80, 70, 30), "Menu")){
			// Loads scene index 0 in the build list.
			Application.LoadLevel(0);
		}
	
		// Player Sensitivity
		GUI.Label (new Rect (10,10, 200, 20), "Sensitivity: " +  MoveAround.rotateSpeed, sensitivity);
		// The slider covers 0 to 20 and the (int) cast drops the fraction, so a drag to 7.8 stores
		// 7.
		MoveAround.rotateSpeed = (int)GUI.HorizontalSlider (new Rect(10, 40, 100, 30), MoveAround.rotateSpeed, 0.0f, 20.0f);
		
		
		// Graphics Settings
		GUI.Label(new Rect(Screen.width - 90, 90, 10, 20), "Quality: " + QualitySettings.currentLevel, label);
		
		// Controls in a group are placed relative to its corner, so On Level at (0,40) lands at
		// screen (10,180); each BeginGroup needs its EndGroup.
		GUI.BeginGroup(new Rect(10, 140, Screen.width, 1000)); 
		
		GUI.Label (new Rect (0,0,10,20), "Respawn: " + respawnOnLevel, secondaryButton);
		
		// Both respawn buttons write MoveAround.ONLEVEL, the flag Update reads back into the
		// label.
		if (GUI.Button( new Rect (0,40, 70, 30), "On Level", button)){
			MoveAround.ONLEVEL = true;
			respawnOnLevel = "On Level";
		}
		
		if (GUI.Button (new Rect (0, 80, 140, 30), "On Previous Level", button)){
			MoveAround.ONLEVEL = false;
			respawnOnLevel = "On Previous Level";
		}
		GUI.EndGroup();
		
		// Quality buttons form a column 90 pixels from the right edge, below the Quality label.
		GUI.BeginGroup(new Rect(Screen.width - 90, 90, Screen.width/2, 1000)); 
	
		if (GUI.Button( new Rect (0,40, 70, 30), "Fastest", button)){
			// Each button sets one QualityLevel, from Fastest up to Fantastic.
			QualitySettings.currentLevel = QualityLevel.Fastest;
		}
		if (GUI.Button( new Rect (0,80, 70, 30), "Fast", button)){
			QualitySettings.currentLevel = QualityLevel.Fast;
		}
		if (GUI.Button( new Rect (0,120, 70, 30), "Simple", button)){
			QualitySettings.currentLevel = QualityLevel.Simple;
		}
		if (GUI.Button( new Rect (0,160, 70, 30), "Good", button)){
			QualitySettings.currentLevel = QualityLevel.Good;
		}
		if (GUI.Button( new Rect (0,200, 80, 30), "Beautiful", button)){
			QualitySettings.currentLevel = QualityLevel.Beautiful;
		}
		if (GUI.Button( new Rect (0,240, 80, 30), "Fantastic", button)){
			QualitySettings.currentLevel = QualityLevel.Fantastic;
		}
		GUI.EndGroup();
		
		// Resolution
		if (!Screen.fullScreen){
			// First Half
			GUI.BeginGroup(new Rect(Screen.width/2 - 50 , 70, Screen.width/2, 1000), "", label); 
			
			// In this windowed panel every size passes false, and the other panel passes true, so
			// picking a size never changes the mode.
			if (GUI.Button( new Rect (0,40, 70, 30), "640 X 480", button)){
				Screen.SetResolution(640, 480, false);
			}
			if (GUI.Button( new Rect (0,80, 70, 30), "720 X 480", button)){
				Screen.SetResolution(720, 480, false);
			}
			if (GUI.Button( new Rect (0,120, 70, 30), "800 X 500", button)){
				Screen.SetResolution(800, 500, false);
			}
			if (GUI.Button( new Rect (0,160, 70, 30), "800 X 600", button)){
				Screen.SetResolution(800, 600, false);
			}
			// Top of the left column; after the switch the next GUI pass draws the other panel,
			// whose button reads Windowed.
			if (GUI.Button( new Rect (0,0, 90, 30), "FullScreen", button)){
				Screen.fullScreen = !Screen.fullScreen;
			}
			
			GUI.EndGroup(); 
			// The right column starts 50 pixels right of centre, mirroring the left one 50 pixels
			// left of it.
			GUI.BeginGroup(new Rect(Screen.width/2 + 50 , 70, Screen.width/2, 1000), "", label); 
			// Second Half
			if (GUI.Button( new Rect (0,0, 80, 30), "1024 X 640", button)){
				Screen.SetResolution(1024, 640, false);
			}
			if (GUI.Button( new Rect (0,40, 80, 30), "1024 X 768", button)){
				Screen.SetResolution(1024, 768, false);
			}
			if (GUI.Button( new Rect (0,80, 80, 30), "1152 X 720", button)){
				Screen.SetResolution(1152, 720, false);
			}
			if (GUI.Button( new Rect (0,120, 80, 30), "1280 X 800", button)){
				Screen.SetResolution(1280, 800, false);
			}
			GUI.EndGroup(); 
		}else{
			// First Half
			GUI.BeginGroup(new Rect(Screen.width/2 - 50 , 70, Screen.width/2, 1000), "", label); 
			
			// Same sizes as the windowed panel, passing true so the screen stays fullscreen.
			if (GUI.Button( new Rect (0,40, 70, 30), "640 X 480", button)){
				Screen.SetResolution(640, 480, true);
			}
			if (GUI.Button( new Rect (0,80, 70, 30), "720 X 480", button)){
				Screen.SetResolution(720, 480, true);
			}
			if (GUI.Button( new Rect (0,120, 70, 30), "800 X 500", button)){
				Screen.SetResolution(800, 500, true);
			}
			if (GUI.Button( new Rect (0,160, 70, 30), "800 X 600", button)){
				Screen.SetResolution(800, 600, true);
			}
			if (GUI.Button( new Rect (0,0, 90, 30), "Windowed", button)){
				Screen.fullScreen = !Screen.fullScreen;
			}
			
			GUI.EndGroup(); 
			GUI.BeginGroup(new Rect(Screen.width/2 + 50 , 70, Screen.width/2, 1000), "", label); 
			// Second Half
			if (GUI.Button( new Rect (0,0, 80, 30), "1024 X 640", button)){
				Screen.SetResolution(1024, 640, true);
			}
			if (GUI.Button( new Rect (0,40, 80, 30), "1024 X 768", button)){
				Screen.SetResolution(1024, 768, true);
			}
			if (GUI.Button( new Rect (0,80, 80, 30), "1152 X 720", button)){
				Screen.SetResolution(1152, 720, true);
			}
			if (GUI.Button( new Rect (0,120, 80, 30), "1280 X 800", button)){
				Screen.SetResolution(1280, 800, true);
			}
			GUI.EndGroup();
		}
	}
	
	public virtual void Main(){
	}
}
