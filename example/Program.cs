// The example: does the engine's part (stubs/UnityEngine) and plays the game's scenes with touches.
using System;
using System.Linq;
using UnityEngine;

// Sets the private serialized fields as the engine would. The texture bears the button's name so
// the printout reads, and its 90x60 size sets the area that takes touches.
T Button<T>(string name, float x, float y) where T : BUTTONBASE, new()
{
	var b = new GameObject(name).AddComponent<T>();
	Engine.SetField(b, "image", new Texture { name = name, width = 90, height = 60 });
	Engine.SetField(b, "position", new Vector2(x, y));
	return b;
}

// One frame, with touches at GUI points (y from the top); prints the level and what was drawn.
void Play(string what, TouchPhase phase, params float[] xy)
{
	// Each x, y pair becomes one touch, flipped to engine y and moved 5 px into the button: GUI
	// (350, 200) becomes (355, 275), which a button flips back to y 205, inside 200..260.
	Input.touches = xy.Chunk(2).Select(p => new Touch { position = new Vector2(p[0] + 5, Screen.height - p[1] - 5), phase = phase }).ToArray();
	Engine.Frame();
	// GUI.drawn holds only this frame's OnGUI draws, as Frame clears it first.
	Console.WriteLine($"{what}: level {Application.loadedLevelName}, drawn {string.Join(" ", GUI.drawn.Select(d => d.texture.name))}");
}

// LoadLevel empties the scene list, so the host builds each scene's objects after it.
Application.LoadLevel("menu");
new GameObject("audio");
Engine.SetField(Button<BUTTONINMENU>("play", 350, 200), "buttonName", "play");
new GameObject("unlock").AddComponent<NewBehaviourScript>();
// (10, 10) misses play, which covers 350..440 by 200..260.
Play("touch beside play", TouchPhase.Ended, 10, 10);
Play("touch play", TouchPhase.Ended, 350, 200);

new GameObject("audio");
var next = Button<BUTTONINMENU>("next", 700, 400);
var back = Button<BUTTONINMENU>("back", 0, 400);
var pages = new GameObject("pages").AddComponent<CKECKPAGES>();
(pages.buttonNext, pages.buttonBack) = (next, back);
var locked = new Texture { name = "locked", width = 90, height = 60 };
for (int i = 1; i <= 14; i++)
{
	// Six to a row from x 50: b1 to b6 at y 100, b7 to b12 at y 200, and b13 wraps to (50, 100),
	// the spot of b1.
	var b = Button<BUTTONLEVEL>("b" + i, 100 * ((i - 1) % 6) + 50, 100 * ((i - 1) % 12 / 6) + 100);
	// b1 to b14 name scene_level2 to scene_level15, the keys the unlock script adds.
	b.buttonName = "scene_level" + (i + 1);
	Engine.SetField(b, "hover", locked);
	Engine.SetField(pages, "b" + i, b);
}
Play("page one", TouchPhase.Ended);
Play("touch next", TouchPhase.Ended, 700, 400);
Play("page two", TouchPhase.Ended);
// (50, 100) is b13's spot, shared with b1, which page two hides.
Play("touch b13", TouchPhase.Ended, 50, 100);

new GameObject("audio");
new GameObject("loader").AddComponent<sasa>();
Play("loading", TouchPhase.Ended);

new GameObject("audio");
var (up, down, right, left) = (Button<ButtonController>("up", 0, 380), Button<ButtonController>("down", 100, 380),
	Button<ButtonController>("right", 700, 380), Button<ButtonController>("left", 600, 380));
var car = new GameObject("car");
var count = car.AddComponent<ControllerCarCount>();
(count.up, count.down, count.right, count.left) = (up, down, right, left);
// As the engine's physics would: the car leaves Cube1's trigger.
car.AddComponent<sasa>().OnTriggerExit(new GameObject("Cube1").AddComponent<Collider>());
// Stationary touches keep up at (0, 380) and left at (600, 380) pressed.
Play("hold up and left", TouchPhase.Stationary, 0, 380, 600, 380);
Console.WriteLine($"up {ControllerCarCount.getValueUp()}, down {ControllerCarCount.getValueDown()}, left/right {ControllerCarCount.getValuLR()}, timeScale {Time.timeScale}");
