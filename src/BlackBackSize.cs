/*
 * On Awake, sizes this object's UISprite to three times the screen's pixel dimensions.
 */
using UnityEngine;

public class BlackBackSize : MonoBehaviour {
	void Awake(){
		GetComponent<UISprite>().width = Screen.width * 3;
		GetComponent<UISprite>().height = Screen.height*3;
	}
}
