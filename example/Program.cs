// The start: a console host doing Unity's part (see README).
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays scenes without the engine: Load builds one level and sends Start, and Frame fakes one
/// input, sends Update to every object, prints the scene and follows any level change.
/// </summary>
public static class Host
{
	/// <summary>
	/// The level Load last built; Frame compares it with Application.loadedLevelName to notice a
	/// LoadLevel call.
	/// </summary>
	static string scene;
	
	static GameObject Obj(string name)
	{
		GameObject o = new GameObject(name);
		// The constructor has already added the object, so the first gets the strip x 10 to 20 and
		// the second 20 to 30; within one Load the strips don't overlap.
		o.AddComponent<Collider>().area = new Rect(GameObject.All.Count * 10, 0, 10, 10);
		return o;
	}
	
	// Builds a scene of these and sends Start to its objects.
	public static bool Load(string level)
	{
		scene = Application.loadedLevelName = level;
		// Without this, the previous level's objects would stay and still get Start and Update.
		GameObject.All.Clear();
		if(level == "logo")
		{
			logo l = Obj("logo").AddComponent<logo>();
			l.bg = Obj("resultBG");
			l.scoreText = Obj("percent").AddComponent<GUIText>();
		}
		else if(level == "gameOver")
		{
			gameOver g = Obj("gameOver").AddComponent<gameOver>();
			g.replayBtn = Obj("replayBtn");
			Obj("SelectLevel"); Obj("SelectBg"); Obj("continue");
			g.bg = Obj("bg");
			g.bg.AddComponent<Renderer>();
			g.scoreText = Obj("score").AddComponent<GUIText>();
			g.kmText = Obj("km").AddComponent<GUIText>();
			g.SoundBtn = Obj("SoundBtn").AddComponent<GUITexture>();
			g.Sound = g.SoundBtn.gameObject.AddComponent<soundBtn>();
			g.Sound.soundOn = new Texture { name = "on" };
			g.Sound.soundOff = new Texture { name = "off" };
			g.Pause = Obj("Pause").AddComponent<GUITexture>();
			g.Home = Obj("Home").AddComponent<GUITexture>();
			g.Home.gameObject.AddComponent<goMenu>();
			g.adver = Obj("ads").AddComponent<DynamicAds>();
			g.contShort = new Material { name = "contShort" };
			g.cont = new Material { name = "cont" };
		}
		else if(level == SelectBg.bgLevel)
			Obj("instructions").AddComponent<GUITexture>().gameObject.AddComponent<instructions>();
		else
			return false;
		// The loop runs over a copy, so Start may add or destroy objects, but any object added
		// here gets no Start.
		foreach(GameObject o in GameObject.All.ToArray())
			o.SendMessage("Start");
		return true;
	}
	
	// One frame: "" no input, "esc" Escape, else a tap on the object named. False when the program stops.
	public static bool Frame(string line)
	{
		GameObject tapped = GameObject.All.Find(o => o.name == line);
		Input.key = line == "esc" ? KeyCode.Escape : KeyCode.None;
		Input.down = tapped != null;
		if(Input.down)
		{
			// y stays 0, which lies inside every strip, so x alone picks the collider that a
			// raycast from this point finds.
			Input.mousePosition.x = tapped.GetComponent<Collider>().area.x;
			tapped.SendMessage("OnMouseDown");
		}
		foreach(GameObject o in GameObject.All.ToArray())
			o.SendMessage("Update");
		// Each object prints as name=value, taking the GUIText text first, then the material name,
		// then the texture name.
		Console.WriteLine(string.Join(" ", GameObject.All.Select(o => o.name + "=" + (o.GetComponent<GUIText>()?.text ?? o.renderer?.material.name ?? o.GetComponent<GUITexture>()?.texture?.name))));
		// If the level has changed to one Load doesn't build, Load returns false and ends the run,
		// as Quit does.
		return !Application.quit && (Application.loadedLevelName == scene || Load(Application.loadedLevelName));
	}
	
	static void Main(string[] args)
	{
		// Arguments are the level, then optionally score, km and replay level, e.g. gameOver 120 7
		// level1.
		if(args.Length > 3)
		{
			carControlerSec.scoreCount = int.Parse(args[1]);
			carControlerSec.kmCount = int.Parse(args[2]);
			SelectBg.bgLevel = args[3];
		}
		string line;
		if(Load(args[0]))
			while((line = Console.ReadLine()) != null && Frame(line)) { }
	}
}
