/// <summary>
/// Moves its CharacterController forward or back along its facing each frame, at speed times the
/// Window Shake X axis, through SimpleMove, so gravity applies.
/// </summary>
[System.Serializable]
public class Test : UnityEngine.MonoBehaviour
{
    public int speed = 7;
    
    public virtual void Update ()
    {
        UnityEngine.CharacterController controller = (UnityEngine.CharacterController) this.GetComponent(typeof(UnityEngine.CharacterController));
        UnityEngine.Vector3 forward = this.transform.TransformDirection(UnityEngine.Vector3.forward);
        float curSpeed = this.speed * UnityEngine.Input.GetAxis("Window Shake X");
        controller.SimpleMove(forward * curSpeed);
    }
}
