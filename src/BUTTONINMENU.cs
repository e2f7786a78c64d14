/*
 * Menu button drawn with immediate-mode GUI and driven by touches; Update hit-tests touches
 * against its rectangle, and a touch ending inside plays the "audio" object's sound and runs the
 * action chosen by buttonName.
 */
using UnityEngine;

public class BUTTONINMENU : BUTTONBASE {


	GameObject audioObject;

	// Use this for initialization
	void Start () {
		downPressed = false;
		pressed = false;
		blocked = false;
		audioObject = GameObject.Find ("audio");

	}
	
	void OnGUI() {
		
		
		Color color = Color.white;
		if (downPressed) {
			color.a = 0.5f;
		}
		GUI.color = color;
		
		if (!blocked) 
		{
			GUI.DrawTexture (getPixelInset(image), image);
		}
	}
	
	[SerializeField]
	private string buttonName;

	private void listener()
	{
		if (audioObject)
		{
			audioObject.audio.Play();	
		}

		switch (buttonName)
		{
		
		case "play":
			Application.LoadLevel("LEVELS");
			break;


		}
	}
	
	void Update ()
	{
		// Both flags reset every frame, so pressed is true only in the frame a touch ends inside
		// the button.
		downPressed = false;
		pressed = false;
		
		Rect pInset = getPixelInset(image);
		foreach (Touch touch in Input.touches)
		{
			Vector2 point = touch.position;
			point.y = Screen.height - point.y;
			if (pInset.Contains(point) && !blocked) 
			{
				if (touch.phase == TouchPhase.Ended)
				{ 
					pressed = true;
					listener();
					
				}
				downPressed = true;
				pointPressed = touch.position;
				break;
			}
		}
		
	}
	
	public bool isPressed()
	{
		return pressed;
	}

}
