/*
 * Moves its object along local y each frame by an offset that grows with elapsed time, so the
 * motion keeps speeding up.
 */
using UnityEngine;

public class Move : MonoBehaviour {
	public int move;
	public int moveA;
	public int slowness;
	public float howfar;

	public float translation;
	public Move() {
		move = 1;
		slowness = 100;
		howfar = 0.6f;
	}

	// Update is called once per frame
	public virtual void  Update () {
		translation = Time.deltaTime + translation;
		transform.Translate(0,translation,0);
	}

	// Main function
	public virtual void  Main () {
	}
}
