/// <summary>
/// Sets the shared TurretContol.SEETARGET flag whenever any collider enters or stays in this
/// trigger, and clears it when any collider leaves.
/// </summary>
[System.Serializable]
public class TurretSightZone : UnityEngine.MonoBehaviour
{
    public virtual void OnTriggerEnter (UnityEngine.Collider hit)
    {
        TurretContol.SEETARGET = true;
    }
    
    public virtual void OnTriggerExit (UnityEngine.Collider hit)
    {
        TurretContol.SEETARGET = false;
    }
    
    public virtual void OnTriggerStay (UnityEngine.Collider hit)
    {
        TurretContol.SEETARGET = true;
    }
}
