/*
 * Drives the host's Load and Frame and reads the captured console log to check the splash,
 * game-over and instructions screens. xUnit builds a new instance for each test, so the
 * constructor redirects output to a fresh writer and resets the shared statics each time. The
 * helpers look objects up by name in the global scene list, which holds only the last loaded
 * level.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static carControlerSec;
using static Host;
using static UnityEngine.Application;

// One class, as the scripts share static state.
public class GameTests
{
	StringWriter log = new StringWriter();
	
	public GameTests()
	{
		Console.SetOut(log);
		quit = pauseOn = instrucBool = false;
		(scoreCount, kmCount) = (120, 7);
		SelectBg.bgLevel = "level1";
	}
	
	/// <summary>
	/// Returns null for a name the last loaded scene lacks, so Tex and Bg then throw.
	/// </summary>
	static GameObject Obj(string name) => GameObject.All.Find(o => o.name == name);
	static GUITexture Tex(string name) => Obj(name).GetComponent<GUITexture>();
	static string Bg() => Obj("bg").renderer.material.name;
	
	[Fact]
	public void Splash()
	{
		Load("logo");
		GUIText percent = Obj("percent").GetComponent<GUIText>();
		pauseOn = true;
		// While paused, the tap is expected to neither advance the percentage nor open a link.
		Frame("resultBG");
		Assert.Equal("0%", percent.text);
		Assert.DoesNotContain("OpenURL", log.ToString());
		pauseOn = false;
		Frame("resultBG");
		Assert.Contains("OpenURL market:", log.ToString());
		// The two tapped frames, 197 here and the one below make 200; Frame returns false on that
		// last one, because it loads menu, which Load doesn't build.
		for(int i = 2; i < 199; i++)
			Frame("");
		Assert.False(Frame(""));
		Assert.Equal("100%", percent.text);
		Assert.Equal("menu", loadedLevelName);
		Load("logo");
		Frame("esc");
		Assert.True(quit);
	}
	
	[Fact]
	public void GameOverOpens()
	{
		// This is static and carries over between tests; the asserts expect no interstitial after
		// two loads and one by the third.
		gameOver.loadInter = 0;
		AudioListener.volume = 0;
		Load("gameOver");
		Assert.Equal("120", Obj("score").GetComponent<GUIText>().text);
		Assert.Equal("7", Obj("km").GetComponent<GUIText>().text);
		Assert.Equal("contShort", Bg());
		Assert.Equal(new Rect(730, 370, 60, 40), Tex("SoundBtn").pixelInset);
		Assert.Equal(658, Tex("Pause").pixelInset.x);
		Assert.Equal(584, Tex("Home").pixelInset.x);
		Assert.Equal("off", Tex("SoundBtn").texture.name);
		AudioListener.volume = 1;
		Load("gameOver");
		Assert.Equal("on", Tex("SoundBtn").texture.name);
		Assert.DoesNotContain("interstitial", log.ToString());
		Load("gameOver");
		Assert.Contains("interstitial shown", log.ToString());
	}
	
	[Fact]
	public void Replay()
	{
		Load("gameOver");
		pauseOn = true;
		Frame("replayBtn");
		Assert.Equal(120, scoreCount);
		pauseOn = false;
		Frame("replayBtn");
		Assert.Equal((0, 0), (scoreCount, kmCount));
		Assert.Contains("banner hidden", log.ToString());
		Assert.Equal("level1", loadedLevelName);
	}
	
	[Fact]
	public void SelectLevelAndSelectBg()
	{
		Load("gameOver");
		Frame("SelectLevel");
		Assert.Equal("selectWay", loadedLevelName);
		Load("gameOver");
		Frame("SelectBg");
		Assert.Equal("selectBg", loadedLevelName);
	}
	
	[Fact]
	public void Continue()
	{
		Load("gameOver");
		// Changed after Start; the test then expects continue to keep contShort, while on a fresh
		// load one tap gives cont and a second loads the level with score and km kept.
		Obj("gameOver").GetComponent<gameOver>().zoneId = "none";
		Frame("continue");
		Assert.Equal("contShort", Bg());
		Load("gameOver");
		Frame("continue");
		Assert.Equal("cont", Bg());
		Assert.Equal("gameOver", loadedLevelName);
		Frame("continue");
		Assert.Equal("level1", loadedLevelName);
		Assert.Equal((120, 7), (scoreCount, kmCount));
	}
	
	[Fact]
	public void Home()
	{
		Load("gameOver");
		pauseOn = true;
		Frame("Home");
		Assert.Equal("gameOver", loadedLevelName);
		pauseOn = false;
		Frame("Home");
		Assert.Equal("menu", loadedLevelName);
	}
	
	[Fact]
	public void Instructions()
	{
		Load("level1");
		Assert.Equal(new Rect(250, 165, 300, 150), Tex("instructions").pixelInset);
		// Load builds this object every time, so the empty list after the second Load means its
		// Start removed it again.
		Frame("instructions");
		Assert.Empty(GameObject.All);
		Load("level1");
		Assert.Empty(GameObject.All);
	}
	
	[Fact]
	public void EscapeOnGameOver()
	{
		Load("gameOver");
		Frame("esc");
		Assert.True(quit);
	}
}
