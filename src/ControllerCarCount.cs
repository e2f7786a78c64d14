/*
 * Each frame, reads four on-screen buttons and stores their states as static axis values, which
 * other code reads through the static getters.
 */
using UnityEngine;

public class ControllerCarCount : MonoBehaviour {

	public ButtonController up;
	public ButtonController down;
	public ButtonController right;
	public ButtonController left;
	/// <summary>
	/// These hold the last frame's values, 1 while the button is held and 0 otherwise.
	/// </summary>
	public static float countUp;
	public static float countDown;
	public static float countLR;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (up.isPressed () == true) {
			countUp = 1.0f;
		}
		else
		{
			countUp=0.0f;
		}
		
		if (down.isPressed () == true) {
			countDown = 1.0f;
		}
		else
		{
			countDown=0.0f;
		}
		
		// Right wins when both are held, giving 1; left alone gives -1, and neither gives 0.
		if (right.isPressed () == true) {
			countLR = 1.0f;
			}
		else if(left.isPressed()==true)
		{
			countLR =-1.0f;	
			}
		else
		{
			countLR=0.0f;
		}
	
	}
	public static float getValuLR()
	{
		return countLR;
	}
	public static float getValueUp()
	{
		return countUp;
	}
	public static float getValueDown()
		{
			return countDown;
		}
}
