using UnityEngine;

// The level's car controller; only the state it shares with the screens is part of this project.
public class carControlerSec : MonoBehaviour
{
	public static bool pauseOn;
	public static bool instrucBool;
	public static int scoreCount;
	public static int kmCount;
}
