/*
 * Each frame, shows "Hi Score!" in the attached TextMesh while the static HISCORE flag is set, and
 * clears it otherwise.
 */
using UnityEngine;

[System.Serializable]
public class highscore : MonoBehaviour
{
	public static bool HISCORE;

	public virtual void Update()
	{
		int score = PlayerPrefs.GetInt("Player Score");
		print(score);
		if (HISCORE)
		{
			((TextMesh)this.GetComponent(typeof(TextMesh))).text = "Hi Score!";
		}
		else
		{
			((TextMesh)this.GetComponent(typeof(TextMesh))).text = string.Empty;
		}
	}

	public virtual void Main()
	{
	}
}
