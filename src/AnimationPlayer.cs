/*
 * Calls Play on the attached legacy Animation component every frame.
 */
using UnityEngine;

[System.Serializable]
public class AnimationPlayer : MonoBehaviour
{
    public void Update()
    {
                animation.Play();
    }
}
