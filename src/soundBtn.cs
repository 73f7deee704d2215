using UnityEngine;

public class soundBtn : MonoBehaviour
{
	public Texture soundOn;
	public Texture soundOff;
	
	// Shows the button as on or off to match the engine's volume.
	public void menu ()
	{
		guiTexture.texture = AudioListener.volume > 0 ? soundOn : soundOff;
	}
}
