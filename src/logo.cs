/*
 * Splash screen that keeps the device awake and counts up a percentage in scoreText. It loads the
 * menu once the count passes 99. A click on the object named resultBG opens a fixed URL, and
 * Escape quits.
 */
using UnityEngine;

public class logo : MonoBehaviour 
{
	private int loadNum;
	private int fpsNum;
	public GameObject bg;
	public GUIText scoreText;
	
	void Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	// Update is called once per frame
	void Update () 
	{	
		
		// loadNum rises every second frame, so the menu loads after about 200 frames.
		fpsNum ++;
		if(fpsNum > 1)
		{
				loadNum ++;
			fpsNum = 0;
		}
		if(loadNum > 99)
		{
			Application.LoadLevel("menu");
		}
		
		scoreText.text = loadNum.ToString() + "%";
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{	
				if(hit.collider.gameObject.name == "resultBG" && !carControlerSec.pauseOn)
				{
					Application.OpenURL("market://search?q=pub:EVRATRO.COM");
				}
			}
				
		}
		
		if(Input.GetKey(KeyCode.Escape)) 
		{
			Application.Quit();
		}
	}
}
