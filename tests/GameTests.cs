using System.Linq;
using UnityEngine;
using Xunit;

// One class: the stand-in's state is static, so these must not run in parallel.
public class GameTests
{
	/// <summary>
	/// The 50x50 image makes a button at (x, y) take GUI points in [x, x+50) by [y, y+50): at (100,
	/// 100), a touch at (120, 120) hits and (10, 10) misses.
	/// </summary>
	static T Button<T>(float x, float y) where T : BUTTONBASE, new()
	{
		var b = new GameObject("button").AddComponent<T>();
		Engine.SetField(b, "image", new Texture { width = 50, height = 50 });
		Engine.SetField(b, "position", new Vector2(x, y));
		return b;
	}

	// Touches at GUI points (y from the top); the engine gives them with y from the bottom.
	static void Frame(TouchPhase phase, params float[] xy)
	{
		// Unlike the example there is no 5 px inset: GUI y 120 becomes 480 - 120 = 360, and
		// ButtonController turns it back into 120. Coordinates must come in x, y pairs.
		Input.touches = xy.Chunk(2).Select(p => new Touch { position = new Vector2(p[0], Screen.height - p[1]), phase = phase }).ToArray();
		Engine.Frame();
	}

	[Fact]
	public void MenuPlayButton()
	{
		Application.LoadLevel("menu");
		var audio = new GameObject("audio");
		var play = Button<BUTTONINMENU>(100, 100);
		Engine.SetField(play, "buttonName", "play");
		// The first frame also runs Start on every script that has not started; (10, 10) misses
		// the button.
		Frame(TouchPhase.Ended, 10, 10);
		Assert.Single(GUI.drawn);
		play.blocked = true;
		// A blocked button that is touched draws nothing and neither plays the audio nor loads a
		// level.
		Frame(TouchPhase.Ended, 120, 120);
		Assert.Empty(GUI.drawn);
		Assert.False(audio.audio.isPlaying);
		Assert.Equal("menu", Application.loadedLevelName);
		play.blocked = false;
		Frame(TouchPhase.Ended, 120, 120);
		Assert.True(audio.audio.isPlaying);
		Assert.Equal("LEVELS", Application.loadedLevelName);
	}

	[Fact]
	public void LevelButton()
	{
		Application.LoadLevel("LEVELS");
		var level = Button<BUTTONLEVEL>(100, 100);
		level.buttonName = "scene_level20";
		var hover = new Texture { width = 40, height = 20 };
		Engine.SetField(level, "hover", hover);
		// With no "scene_level20" key in PlayerPrefs, the hover texture is drawn at its own 40 px
		// width, not at the image's 50.
		Frame(TouchPhase.Ended, 120, 120);
		Assert.Equal((hover, 40f), (GUI.drawn.Single().texture, GUI.drawn.Single().rect.width));
		PlayerPrefs.SetString("scene_level20", "scene_level20");
		level.hide = true;
		Frame(TouchPhase.Ended, 120, 120);
		Assert.Empty(GUI.drawn);
		Assert.Equal("LEVELS", Application.loadedLevelName);
		level.hide = false;
		Frame(TouchPhase.Ended, 120, 120);
		// The key is spelled "selectLelel", exactly as the scripts read and write it.
		Assert.Equal("scene_level20", PlayerPrefs.GetString("selectLelel"));
		Assert.Equal("scene_loading", Application.loadedLevelName);
	}

	[Fact]
	public void LevelPages()
	{
		Application.LoadLevel("LEVELS");
		var next = Button<BUTTONINMENU>(700, 400);
		var back = Button<BUTTONINMENU>(0, 400);
		// All 14 sit at (0, 0); only the next and back buttons are touched here.
		var levels = Enumerable.Range(1, 14).Select(i => Button<BUTTONLEVEL>(0, 0)).ToArray();
		var pages = new GameObject("pages").AddComponent<CKECKPAGES>();
		(pages.buttonNext, pages.buttonBack) = (next, back);
		for (int i = 0; i < 14; i++)
		{
			Engine.SetField(pages, "b" + (i + 1), levels[i]);
			Engine.SetField(levels[i], "hover", new Texture());
			levels[i].buttonName = "";
		}
		// One character for each level button: "+" when it is shown, "-" when hidden.
		string shown() => string.Concat(levels.Select(b => b.hide ? "-" : "+"));

		Frame(TouchPhase.Ended);
		Assert.Equal("++++++++++++--", shown());
		Assert.True(back.blocked);
		// (710, 410) lands inside next at (700, 400); the pages are checked after a further frame
		// with no touch.
		Frame(TouchPhase.Ended, 710, 410);
		Frame(TouchPhase.Ended);
		Assert.Equal("------------++", shown());
		Assert.True(next.blocked);
		// (10, 410) lands inside back at (0, 400).
		Frame(TouchPhase.Ended, 10, 410);
		Frame(TouchPhase.Ended);
		Assert.Equal("++++++++++++--", shown());
		Assert.False(next.blocked);
	}

	[Fact]
	public void LoadingAndFreeze()
	{
		// Set before the loader starts, so that this is the level it loads.
		PlayerPrefs.SetString("selectLelel", "scene_level5");
		Time.timeScale = 1;
		Application.LoadLevel("scene_loading");
		var loader = new GameObject("loader").AddComponent<sasa>();
		// Leaving Cube2 leaves timeScale at 1.
		loader.OnTriggerExit(new GameObject("Cube2").AddComponent<Collider>());
		Engine.Frame();
		Assert.Equal("scene_level5", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);

		PlayerPrefs.SetString("selectLelel", "scene_level6");
		var car = new GameObject("car").AddComponent<sasa>();
		// A car leaving Cube1 sets timeScale to 0, and the level stays scene_level5.
		car.OnTriggerExit(new GameObject("Cube1").AddComponent<Collider>());
		Engine.Frame();
		Assert.Equal("scene_level5", Application.loadedLevelName);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void CarControls()
	{
		Application.LoadLevel("scene_level2");
		// Buttons 100 px apart on the top row, assigned in the order up, down, right, left.
		var b = new[] { 0, 100, 200, 300 }.Select(x => Button<ButtonController>(x, 0)).ToArray();
		var car = new GameObject("car").AddComponent<ControllerCarCount>();
		(car.up, car.down, car.right, car.left) = (b[0], b[1], b[2], b[3]);
		// 10 hits up, 210 hits right and 310 hits left; with right and left both held, left/right
		// reads 1.
		Frame(TouchPhase.Stationary, 10, 10, 210, 10, 310, 10);
		Assert.Equal((1f, 0f, 1f), (ControllerCarCount.getValueUp(), ControllerCarCount.getValueDown(), ControllerCarCount.getValuLR()));
		Frame(TouchPhase.Stationary, 310, 10);
		Assert.Equal(-1, ControllerCarCount.getValuLR());
		// Ended touches press no button, so every value drops to 0.
		Frame(TouchPhase.Ended);
		Assert.Equal((0f, 0f), (ControllerCarCount.getValueUp(), ControllerCarCount.getValuLR()));
	}

	[Fact]
	public void UnlockLevels()
	{
		Application.LoadLevel("menu");
		new GameObject("unlock").AddComponent<NewBehaviourScript>();
		// One frame of the unlock script adds keys scene_level2 to scene_level15, but none for
		// scene_level1.
		Engine.Frame();
		for (int i = 2; i <= 15; i++)
			Assert.True(PlayerPrefs.HasKey("scene_level" + i));
		Assert.False(PlayerPrefs.HasKey("scene_level1"));
	}
}
