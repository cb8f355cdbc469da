[System.Serializable]
public class SlowMotionSpeed : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The value shown comes from MoveAround, not from Player2.SLOWMOTIONS.
    /// </summary>
    public virtual void Update ()
    {
        ((UnityEngine.GUIText) this.guiText).text = "Slowmotion speed: " + MoveAround.SLOWMOTIONS;
    }
}
