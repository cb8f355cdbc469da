/*
 * Turns the static LIVES and HITS counts into visuals every frame: LIVES picks the HUD texture,
 * and HITS decides how many of two body parts render. A third hit marks MoveAround dead, takes a
 * life and clears the hit count. The static part flags expose which parts are still shown.
 */
using UnityEngine;

[System.Serializable]
public class HealthControl : MonoBehaviour
{

    public static bool backPartShown = true;
    public static bool frontPartShown = true;
    public Texture2D health1;
    public Texture2D health2;
    public Texture2D health3;
    public Transform bodyPart1;
    public Transform bodyPart2;
    
    public static bool WON = false;

    public static int LIVES = 3;

    public static int HITS;
    
    public bool invunrable;
    
    public int previousScore;
    
    public void Update()
    {

        
        print(LIVES);
        
        // LIVES is read before HITS, so a life lost this frame changes the texture only on the
        // next frame.
        switch (LIVES)
        {
            case 3:
                guiTexture.texture = health3;
                
                break;
                
            case 2:
                guiTexture.texture = health2;
                
                break;
                
            case 1:
                guiTexture.texture = health1;
                
                break;
                
            // At zero lives only WON is cleared, and the last texture stays on screen.
            case 0:
                WON = false;
                break;
                
        }
        
        // Hit 1 hides the back part and hit 2 hides both. Only HITS returning to 0 shows them
        // again.
        switch (HITS)
        {
            case 0:
                bodyPart1.renderer.enabled = true;
                bodyPart2.renderer.enabled = true;
                break;
                
            case 1:
                bodyPart2.renderer.enabled = false;
                backPartShown = false;
                break;
                
            case 2:
                bodyPart1.renderer.enabled = false;
                bodyPart2.renderer.enabled = false;
                backPartShown = false;
                frontPartShown = false;
                break;
                
            // Trace: HITS 3 with LIVES 3 leaves HITS 0 and LIVES 2. On the next frame both parts
            // reappear and health2 is shown.
            case 3:
                MoveAround.dead = true;    
                HITS = 0;
                backPartShown = true;
                frontPartShown = true;
                
                MoveAround.backPartShownAlready = false;
                LIVES = LIVES - 1;
                break;
                
        } 
    }

    

    
    
    public void Main()
    {
    
    }
}
