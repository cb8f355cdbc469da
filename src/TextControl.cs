/// <summary>
/// Makes a 3D text object act as a menu button. It tints green on hover, blue on press and white on
/// exit. When the mouse is released over it, it runs the action that BUTTON chooses, from starting
/// a game with reset score and lives to quitting or loading a scene. Update also clears pause and
/// restores normal time on every frame.
/// </summary>
[System.Serializable]
public class TextControl : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Action code read in OnMouseUp; the named fields below give the codes their meanings.
    /// </summary>
    public int BUTTON = 0;
    public int play = 0;
    public int Quit = 1;
    public int MainMenu = 2;
    public int Help = 3;
    public int Story = 4;
    public int Options = 5;
    public int Day2 = 6;
    public int Day3 = 7;
    public int Day4 = 8;
    public int Day5 = 9;
    public int Days = 10;
    bool IN = false;
    bool MouseDown = false;
    
    public virtual void OnMouseEnter ()
    {
        this.renderer.material.color = UnityEngine.Color.green;
        IN = true;
    }
    
    public virtual void OnMouseExit ()
    {
        this.renderer.material.color = UnityEngine.Color.white;
        IN = false;
    }
    
    public virtual void OnMouseDown ()
    {
        this.renderer.material.color = UnityEngine.Color.blue;
        MouseDown = true;
    }
    
    public virtual void Update ()
    {
        // Statics and the time scale outlive scene loads, so this undoes any pause or slow motion
        // carried over from play.
        MoveAround.pause = false;
        UnityEngine.Time.timeScale = 1;
        if (MouseDown) {
            if (IN) {
                this.renderer.material.color = UnityEngine.Color.blue;
            }
        }
    }
    
    public virtual void OnMouseUp ()
    {
        MouseDown = false;
        // OnMouseUp reaches the pressed object even if the pointer has left it, so IN makes sure
        // the release happens over the button.
        if (IN) {
            switch (BUTTON) {
                case 0:
                    // Code 0 starts a game: it loads scene 1 and resets the score, the MoveAround
                    // flags, and HealthControl lives (to 3) and hits.
                    UnityEngine.Application.LoadLevel(1);
                    Score.SCORE = 0;
                    MoveAround.bothShowing = true;
                    MoveAround.dead = false;
                    HealthControl.LIVES = 3;
                    HealthControl.HITS = 0;
                    break;
                case 1:
                    UnityEngine.Application.Quit();
                    break;
                // Code 2 loads scene 0; codes 3 to 10 each load the scene with their own index.
                case 2:
                    UnityEngine.Application.LoadLevel(0);
                    break;
                case 3:
                    UnityEngine.Application.LoadLevel(3);
                    break;
                case 4:
                    UnityEngine.Application.LoadLevel(4);
                    break;
                case 5:
                    UnityEngine.Application.LoadLevel(5);
                    break;
                case 6:
                    UnityEngine.Application.LoadLevel(6);
                    break;
                case 7:
                    UnityEngine.Application.LoadLevel(7);
                    break;
                case 8:
                    UnityEngine.Application.LoadLevel(8);
                    break;
                case 9:
                    UnityEngine.Application.LoadLevel(9);
                    break;
                case 10:
                    UnityEngine.Application.LoadLevel(10);
                    break;
            }
        }
    }
}
