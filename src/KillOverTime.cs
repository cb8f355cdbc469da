/*
 * Removes the object lifeTime seconds after Awake and spawns an explosion at its position.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class KillOverTime : MonoBehaviour
{
    public float lifeTime;
    public Transform explosion;
    public ScriptableObject bullet;
    public KillOverTime()
    {
        this.lifeTime = 1f;
    }

    public virtual void Awake()
    {
        this.StartCoroutine(this.destroyIt());
    }

    public virtual IEnumerator destroyIt()
    {
        yield return new WaitForSeconds(this.lifeTime);
        // Destroy takes effect at the end of the frame, so the transform can still be read on the
        // next line.
        UnityEngine.Object.Destroy(this.gameObject);
        Instantiate(this.explosion, this.gameObject.transform.position, Quaternion.identity);
    }
}
