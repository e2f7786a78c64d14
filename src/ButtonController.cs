using UnityEngine;

public class ButtonController : BUTTONBASE {

	void OnGUI() {
		Color color = Color.white;
		if (pressed) {
			color.a = 0.5f;
		}
		GUI.color = color;
		GUI.DrawTexture (getPixelInset(image), image);
	}

	// Pressed for as long as a touch is held over the button.
	void Update ()
	{
		pressed = false;
		Rect pInset = getPixelInset(image);
		foreach (Touch touch in Input.touches)
		{
			Vector2 point = touch.position;
			point.y = Screen.height - point.y;
			if (pInset.Contains(point) && touch.phase != TouchPhase.Ended)
			{
				pressed = true;
				break;
			}
		}
	}

	public bool isPressed()
	{
		return pressed;
	}
}
