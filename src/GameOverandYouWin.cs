/*
 * Sets the attached TextMesh to the win or lose message, chosen by the static HealthControl.WON
 * flag when Main runs.
 */
using UnityEngine;

[System.Serializable]
public class GameOverandYouWin : MonoBehaviour
{
    public string WinMessage = "You Win!";
    
    public string LoseMessage = "Game Over!";
    
    public void Update()
    {
      
    }
    
    
    
    public void Main()
    {
        if (HealthControl.WON == true)
        {
            GetComponent<TextMesh>().text = WinMessage;
        }
        else
        {
            GetComponent<TextMesh>().text = LoseMessage;
        }
    }
}
