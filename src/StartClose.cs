/*
 * Deactivates its game object on start, first tinting any attached UISprite almost fully
 * transparent.
 */
using UnityEngine;

public class StartClose : MonoBehaviour {

	void Start () {
		CloseObject();
		
	}
	public void CloseObject(){
		if(GetComponent<UISprite>()!=null){
			// Alpha 0.01 leaves the sprite nearly invisible and resets its tint to white.
			GetComponent<UISprite>().color=new Color(1.0f,1.0f,1.0f,0.01f);

		}
		NGUITools.SetActive(gameObject, false);
	}
}
