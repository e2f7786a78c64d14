/*
 * Writes a PlayerPrefs string for each of scene_level2 through scene_level15 when the object
 * starts, using the name as both key and value.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    void Start()
    {
		// BUTTONLEVEL only checks that a key exists, so any level button whose buttonName matches
		// one of these keys is drawn with its main image and becomes selectable.
		PlayerPrefs.SetString("scene_level2", "scene_level2");
		PlayerPrefs.SetString("scene_level3", "scene_level3");
		PlayerPrefs.SetString("scene_level4", "scene_level4");
		PlayerPrefs.SetString("scene_level5", "scene_level5");
		PlayerPrefs.SetString("scene_level6", "scene_level6");
		PlayerPrefs.SetString("scene_level7", "scene_level7");
		PlayerPrefs.SetString("scene_level8", "scene_level8");
		PlayerPrefs.SetString("scene_level9", "scene_level9");
		PlayerPrefs.SetString("scene_level10", "scene_level10");
		PlayerPrefs.SetString("scene_level11", "scene_level11");
		PlayerPrefs.SetString("scene_level12", "scene_level12");
		PlayerPrefs.SetString("scene_level13", "scene_level13");
		PlayerPrefs.SetString("scene_level14", "scene_level14");
		PlayerPrefs.SetString("scene_level15", "scene_level15");
    }
    void Update()
    {
        
    }
}
