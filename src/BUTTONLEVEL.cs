/*
 * Level-select button that accepts touches only when PlayerPrefs holds a key equal to buttonName;
 * otherwise it draws the hover texture and ignores touches. A touch ending on an unlocked button
 * stores buttonName under "selectLelel" and loads the loading scene.
 */
using UnityEngine;

public class BUTTONLEVEL : BUTTONBASE {

	[SerializeField]
	protected Texture hover;

	GameObject audioObject;

	public string buttonName;

	public bool hide;

	// Use this for initialization
	void Start () {
		hide=false;
		downPressed = false;
		pressed = false;
		blocked = false;
		audioObject = GameObject.Find ("audio");
	}

	private void listener()
	{
		if (audioObject)
		{
			audioObject.audio.Play();	
		}
	}

	void OnGUI() {


		Color color = Color.white;
		if (downPressed) {
			color.a = 0.5f;
		}
		GUI.color = color;

		if (!hide) 
		{
			if(PlayerPrefs.HasKey(buttonName))
				GUI.DrawTexture (getPixelInset(image), image);
			else
				GUI.DrawTexture (getPixelInset(hover), hover);
		}
	}
	
	void Update ()
	{
		downPressed = false;
		pressed = false;
		
		Rect pInset = getPixelInset(image);
		foreach (Touch touch in Input.touches)
		{
			Vector2 point = touch.position;
			// Touch positions count y from the bottom of the screen and GUI rectangles from the
			// top, so y is flipped before the hit test.
			point.y = Screen.height - point.y;
			if (pInset.Contains(point) && !hide && PlayerPrefs.HasKey(buttonName)) 
			{
				if (touch.phase == TouchPhase.Ended)
				{ 

					pressed = true;
					listener();
					PlayerPrefs.SetString("selectLelel", buttonName);
					PlayerPrefs.Save();
					Application.LoadLevel("scene_loading");
				}
				downPressed = true;
				pointPressed = touch.position;
				break;
			}
		}
		

	}

	public bool isDownPressed()
	{
		return downPressed;
	}
	
	public bool isPressed()
	{
		return pressed;
	}
}
