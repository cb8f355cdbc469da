/// <summary>
/// Erases all stored PlayerPrefs, including the high score, on every frame that R is held.
/// </summary>
[System.Serializable]
public class ResetHighScores : UnityEngine.MonoBehaviour
{
    public virtual void Update ()
    {
        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.R)) {
            UnityEngine.PlayerPrefs.DeleteAll();
        }
    }
}
