/*
 * Destroys the object it is attached to lifeTime seconds after Awake, one second by default.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyAfterDelay : MonoBehaviour
{
    public float lifeTime;
    public DestroyAfterDelay()
    {
        this.lifeTime = 1f;
    }

    public virtual void Awake()
    {
        UnityEngine.Object.Destroy(this.gameObject, this.lifeTime);
    }
}
