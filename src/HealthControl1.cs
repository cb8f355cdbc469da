/*
 * Tracks player one's health in a duel from static counts checked every frame: LIVES picks the HUD
 * texture, and HITS decides which of two body parts render. The third hit marks Player1 dead,
 * resets the part flags and takes a life. Because LIVES starts at 1, that single loss sends the
 * game to scene 10.
 */
using UnityEngine;

[System.Serializable]
public class HealthControl1 : MonoBehaviour
{

    public static bool backPartShown = true;
    public static bool frontPartShown = true;
    public Texture2D health1;
    public Texture2D health2;
    public Texture2D health3;
    public Transform bodyPart1;
    public Transform bodyPart2;
    
    public static bool WON = false;

    /// <summary>
    /// Starts at 1, so one life lost is enough to reach the zero case.
    /// </summary>
    public static int LIVES = 1;

    public static int HITS;
    
    public bool invunrable;
    
    public int previousScore;
    
    public void Update()
    {
        print(LIVES);

        // Checked before HITS, so the zero case runs on the frame after the life is lost.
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
                
            case 0:
                WON = false;
                    
                // Runs on the first frame that LIVES reaches zero; LIVES goes back to its start
                // value, so the duel loaded next plays again.
                Application.LoadLevel(10);
                LIVES = 1;
                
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
                
            // Trace: HITS 3 with LIVES 1 gives HITS 0 and LIVES 0. On the next frame the parts
            // reappear and scene 10 loads with LIVES back at 1.
            case 3:
                Player1.dead = true;    
                HITS = 0;
                backPartShown = true;
                frontPartShown = true;
                
                Player1.backPartShownAlready = false;
                LIVES = LIVES - 1;
                break;
                
        } 
    }

    
    
    public void Main()
    {
    
    }
}
