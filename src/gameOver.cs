/*
 * Runs the game-over screen, showing the run's score and distance from the static counters in
 * carControlerSec. Each frame, a left click is raycast into the scene and routed by the name of
 * the object it hits. Those clicks can replay the level, open level or background selection, or
 * continue the run. Continue takes two steps: the first click plays a reward video, and after the
 * video finishes the next click reloads the level.
 */
using UnityEngine;

public class gameOver : MonoBehaviour
{
	public GameObject       replayBtn;
	public GameObject		bg;
	public GUIText	scoreText;
	public GUIText kmText;
	
	public GUITexture SoundBtn;
	public GUITexture Pause;
	public GUITexture Home;
	
	public soundBtn Sound;
	public Material contShort;
	public Material cont;
	/// <summary>
	/// Set only in OnVideoFinished, so the continue button offers a video until one has finished
	/// playing.
	/// </summary>
	private bool vidBool;
	public DynamicAds adver;
	
	public string appVersion = "version:1.0,store:google";
	public string appId =   "YOUR_ADCOLONY_APP_ID";
	public string zoneId =  "YOUR_ADCOLONY_ZONE_ID";
	
	void Start ()
	{
		AdColony.Configure(
	                appVersion, 
	                appId, 
	                zoneId
	                );
	
	            AdColony.OnVideoStarted = OnVideoStarted;
		AdColony.OnVideoFinished = OnVideoFinished;
		
		bg.renderer.material = contShort;		
		SetScoreText();
		
		// loadInter is static and survives scene loads, so it counts up 1, 2, 3 across visits; on
		// the third it resets to 0 and an interstitial is requested.
		loadInter ++;
		if(loadInter > 2)
		{
			loadInter = 0;
			interstitialAd();
		}
		
		
		// Buttons are laid out right to left, each 60x40 with its inset starting 110 pixels below
		// the top; on an 800-wide screen their x positions are 730, 658 and 584.
		int x = Screen.width;
		x -= 70;
		SoundBtn.pixelInset = new Rect(x, Screen.height - 110, 60, 40);
		x -= 72;
		Pause.pixelInset = new Rect(x, Screen.height - 110, 60, 40);
		x -= 74;
		Home.pixelInset = new Rect(x, Screen.height - 110, 60, 40);
		Sound.menu();
		
		
	}
	
	void OnVideoStarted() 
	{
	Debug.Log("An AdColony video is starting to play.");
	}
	
	void OnVideoFinished(bool ad_shown) 
	{
	// Runs whether or not ad_shown is true, and also swaps the background material.
	vidBool = true;
	bg.renderer.material = cont;
	}
	
	
	public static int loadInter;
	void interstitialAd()
	{
		GoogleMobileAds.Api.InterstitialAd interstitial = new GoogleMobileAds.Api.InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		        // Create an empty ad request.
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();

        // Load the interstitial with the request.
        interstitial.LoadAd(request);
		
		if (interstitial.IsLoaded())
		{
        	interstitial.Show();
		}
	}
	
	void Update()
	{
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{
				// Every button also checks carControlerSec.pauseOn, so clicks do nothing while
				// paused.
				if(hit.collider.gameObject.name == "replayBtn" && !carControlerSec.pauseOn)
				{
					// The counters are static, so they are cleared before reloading the level
					// stored in SelectBg.bgLevel.
					carControlerSec.scoreCount = 0;
					carControlerSec.kmCount = 0;
					adver.Hide();
					Application.LoadLevel(SelectBg.bgLevel);
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject.name == "SelectLevel"&& !carControlerSec.pauseOn)
				{
					adver.Hide();
					Application.LoadLevel("selectWay");
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject.name == "SelectBg"&& !carControlerSec.pauseOn)
				{
					adver.Hide();
					Application.LoadLevel("selectBg");
				}
				
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject.name == "continue" && !carControlerSec.pauseOn)
				{
					if(!vidBool)
					{
						if (AdColony.IsVideoAvailable(zoneId)) 
							{
								Debug.Log("Play AdColony Video");
								AdColony.ShowV4VC(false);
							} 
							else {
							Debug.Log("Video Not Available");
							}
					}
					else
					{
						adver.Hide();
						Application.LoadLevel(SelectBg.bgLevel);
					}
				}
				
			}
		}
		
		
		if(Input.GetKeyDown(KeyCode.Escape)) 
		{
			Application.Quit();
		}
		
	}

	/// <summary>
	/// Called only from Start, so the texts show the values the finished run left behind and are
	/// not refreshed later.
	/// </summary>
	void SetScoreText()
	{
		scoreText.text = carControlerSec.scoreCount.ToString();
		kmText.text = carControlerSec.kmCount.ToString();
	}

}
