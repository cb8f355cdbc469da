/*
 * Plays this object's animation each frame until HealthControl.WON; with sparks set, the object is
 * deactivated with emission off before the win and activated emitting after it.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;
using Object=UnityEngine.Object;

[Serializable]
public class WinSparkEffect : UnityEngine.MonoBehaviour
{
	public bool sparks;

	public virtual void Update(){
		if (!HealthControl.WON){
			this.animation.Play();
			if (sparks) {
				gameObject.active = false;
				gameObject.particleEmitter.emit = false;
			}
		}
		if (HealthControl.WON && sparks){
			gameObject.active = true;
			gameObject.particleEmitter.emit = true;
		}
	}
	
	public virtual void Main(){
	}
}
