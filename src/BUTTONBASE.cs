using UnityEngine;

public class BUTTONBASE : MonoBehaviour {

	[SerializeField]
	protected Texture image;

	// Where the button stands: its top-left corner in GUI pixels, y from the top of the screen.
	[SerializeField]
	protected Vector2 position;

	public bool blocked;

	protected bool downPressed;
	protected bool pressed;
	protected Vector2 pointPressed;

	// The rect that tex covers at this button's place, at tex's own size.
	protected Rect getPixelInset(Texture tex)
	{
		return new Rect(position.x, position.y, tex.width, tex.height);
	}
}
