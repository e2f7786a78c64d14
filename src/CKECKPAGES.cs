/*
 * Switches a two-page level menu: each frame Update shows b1 to b12 or b13 to b14 depending on
 * firstPage, and blocks whichever of Back or Next has nowhere to go.
 */
using UnityEngine;

public class CKECKPAGES : MonoBehaviour {


	public BUTTONINMENU buttonNext;
	public BUTTONINMENU buttonBack;

	public BUTTONLEVEL  b1;
	public BUTTONLEVEL  b2;
	public BUTTONLEVEL  b3;
	public BUTTONLEVEL  b4;
	public BUTTONLEVEL  b5;

	public BUTTONLEVEL  b6;
	public BUTTONLEVEL  b7;
	public BUTTONLEVEL  b8;
	public BUTTONLEVEL  b9;
	public BUTTONLEVEL  b10;

	public BUTTONLEVEL  b11;
	public BUTTONLEVEL  b12;

	public BUTTONLEVEL  b13;
	public BUTTONLEVEL  b14;


	private bool firstPage;


	// Use this for initialization
	void Start () {

		firstPage = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (firstPage){
			buttonBack.blocked=true;
			buttonNext.blocked=false;
			hideFirstPage(false);
			hideSecondPage(true);
		}
		else{
			buttonBack.blocked=false;
			buttonNext.blocked=true;
			hideFirstPage(true);
			hideSecondPage(false);
		}

		// Both buttons flip the page; a blocked button never reports pressed, so only the active
		// one can toggle, and the new page is applied on the next frame.
		if (buttonNext.isPressed()){
			firstPage=!firstPage;
				}
		if (buttonBack.isPressed()){
			firstPage=!firstPage;
		}
	}

	private void hideFirstPage(bool b)
	{
		b1.hide=b;
		b2.hide=b;
		b3.hide=b;
		b4.hide=b;
		b5.hide=b;
		b6.hide=b;
		b7.hide=b;
		b8.hide=b;
		b9.hide=b;
		b10.hide=b;
		b11.hide=b;
		b12.hide=b;
	}

	private void hideSecondPage(bool b)
	{
		b13.hide=b;
		b14.hide=b;
	}
				 

}
