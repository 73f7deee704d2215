/*
 * Centered 300x150 instruction image dismissed by one click; the static flag keeps it from
 * reappearing in later scenes.
 */
using UnityEngine;

public class instructions : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		if(carControlerSec.instrucBool)
		{
			Destroy(gameObject);
		}
		
		int x = Screen.width / 2 - 150;
		int y = Screen.height / 2 - 75;
		guiTexture.pixelInset = new Rect(x, y, 300, 150);
	}
	
	void OnMouseDown () 
	{
		Destroy(gameObject);
		carControlerSec.instrucBool = true;
	}
}
