[System.Serializable]
public class Score : UnityEngine.MonoBehaviour
{
    public static int SCORE = 0;
    // Turrets brought down by friendly fire; TurretDestroy lowers it through the late-bound runtime.
    public static int TURRETS = 0;
    public int seconds = 0;
    public bool GUI = false;
    public int oddeven = 0;
    
    public virtual void Update ()
    {
        // The stored high score is read every frame; it is 0 when none is saved.
        int score = UnityEngine.PlayerPrefs.GetInt("Player Score");
        // The GUI flag picks between the HUD text, with the high score, and a 3D text result
        // screen.
        if (GUI) {
            this.guiText.text = "SCORE: " + SCORE + "\nHIGHSCORE: " + score;
        }
        else {
            ((UnityEngine.TextMesh) this.GetComponent(typeof(UnityEngine.TextMesh))).text = "Your Score Is " + SCORE;
        }
    }
}
