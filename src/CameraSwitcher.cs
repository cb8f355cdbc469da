/*
 * Switches among three cameras from the keyboard and keeps exactly one of them enabled. Start
 * makes camera1 the view before any key is read.
 */
using UnityEngine;

[System.Serializable]
public class CameraSwitcher : MonoBehaviour
{
    public Camera camera1;
public Camera camera2;
public Camera camera3;

    
    public void Start ()
{
	camera1.enabled = true;
	camera2.enabled = false;
    camera3.enabled = false;
}

    
    public void Update ()
{
	// Tab flips between camera1 and camera2. From camera3 it returns to camera1, because only
	// camera1 being on selects camera2.
	if (Input.GetKeyDown( "tab" ))
	{
		if( camera1.enabled )
		{
			camera1.enabled = false;
			camera2.enabled = true;
            camera3.enabled = false;
		}
		else
		{
			camera1.enabled = true;
			camera2.enabled = false;
			camera3.enabled = false;
		}
	}
    // Key 1 toggles camera3 against camera1, and each branch leaves exactly one camera enabled.
    if (Input.GetKeyDown("1"))
    {
        if (camera3.enabled)
        {
            camera1.enabled = true;
            camera2.enabled = false;
            camera3.enabled = false;
        }
        else
        {
            camera1.enabled = false;
            camera2.enabled = false;
            camera3.enabled = true;
        }
    }
}
    
    public void Main()
    {
    }
}
