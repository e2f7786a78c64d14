using UnityEngine;
 
[System.Serializable]  
public class sasa : MonoBehaviour {
	public bool isOn;
	
	// Use this for initialization
	public void Start () {
		Debug.Log("stwweart");
	}
	
	// Update is called once per frame
	public void Update () {
		// While isOn is false, each frame loads the level named by the saved selectLelel
		// preference; once true, time freezes instead.
		if (isOn)
		{
			Debug.Log("d");
				Time.timeScale=0;
		}
		else
			
			Application.LoadLevel(PlayerPrefs.GetString("selectLelel"));
	}
    public void OnTriggerExit (Collider theCollider) {
        // Only an exiting object named Cube1 sets isOn.
        if (theCollider.gameObject.name == "Cube1") {
			isOn = true;
            Debug.Log ("Not Looking");
        }
    }
}
