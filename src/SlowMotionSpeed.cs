[System.Serializable]
public class SlowMotionSpeed : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The value shown is Player2.SLOWMOTIONS, the speed that Right Shift+O / L changes.
    /// </summary>
    public virtual void Update ()
    {
        this.guiText.text = "Slowmotion speed: " + Player2.SLOWMOTIONS;
    }
}
