/// <summary>
/// Picks DiceVariable once at start, an integer from 1 to 5.
/// </summary>
[System.Serializable]
public class Random : UnityEngine.MonoBehaviour
{
    public float DiceVariable;
    
    public virtual void Start ()
    {
        DiceVariable = UnityEngine.Random.Range(1, 6);
    }
}
