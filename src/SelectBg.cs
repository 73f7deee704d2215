using UnityEngine;

public class SelectBg : MonoBehaviour
{
	// The level that replay and continue load.
	public static string bgLevel;
}
