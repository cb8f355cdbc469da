/*
 * Stores Score.SCORE under the "Player Score" key only while Z is held and the score beats the
 * stored value.
 */
using UnityEngine;
using System;

[Serializable]
public class WriteDocument : MonoBehaviour
{
	public int previousScore;

	public virtual void saveHighScore()
	{
		previousScore = PlayerPrefs.GetInt("Player Score");
		if (Input.GetKey(KeyCode.Z) && Score.SCORE > previousScore)
		{
			PlayerPrefs.SetInt("Player Score", Score.SCORE);
			PlayerPrefs.Save();
		}
	}

	public virtual void Main()
	{
	}
}
