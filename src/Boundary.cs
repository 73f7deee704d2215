/*
 * Serializable group of four float limits that the Unity inspector can edit.
 */
using UnityEngine;

[System.Serializable]
public class Boundary 
{
	public float xMin, xMax,yMax , zMax;
}
