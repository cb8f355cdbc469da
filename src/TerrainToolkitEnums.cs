/*
 * Declares three feature kinds, numbered zero to two, and a component with an empty Main.
 */
using UnityEngine;

[System.Serializable]
public enum FeatureType
{
	Mountains = 0,
	Hills = 1,
	Plateaus = 2,
}

[System.Serializable]
public class TerrainToolkitEnums : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
