using UnityEngine;

public class CameraMovement : MonoBehaviour {
	
	Vector3 cameraPosition = new Vector3(0f,0f,-2.5f);
	float moveVelocity;

	GUIStyle textStyle = new GUIStyle();	// Create a style object to use to put text onscreen

	// Use this for initialization
	void Start () {

		// Set up input text style
		textStyle.fontSize = 32;
		textStyle.normal.textColor = Color.white;
		textStyle.alignment = TextAnchor.UpperCenter;

	}

	// Update is called once per frame
	void Update () {
		
		// Update velocity so smooth movement on release and camera is contained in the vineyard
		moveVelocity += (0f - moveVelocity) * 1.5f * Time.deltaTime;
		// Update camera move velocity
		if (Input.GetKey (KeyCode.LeftArrow)) {
			// Decay runs first at 1.5 per second, so a held key settles where 1.5·v equals 10,
			// about 6.7 units per second, below the cap.
			moveVelocity = Mathf.Max (moveVelocity - 10f * Time.deltaTime, -10f);
		} else if (Input.GetKey (KeyCode.RightArrow)) {
			moveVelocity = Mathf.Min (moveVelocity + 10f * Time.deltaTime, 10f);
		}
		// Update position
		cameraPosition.x = Mathf.Clamp (cameraPosition.x + moveVelocity * Time.deltaTime, -34f, 33f);
		// Position is rewritten every frame from cameraPosition, so y stays 0 and z stays -2.5.
		gameObject.transform.position = cameraPosition;

	}

	void OnGUI () {

		// Display at top of screen to move camera left and right
		GUI.Label(new Rect(0f, 0f, Screen.width, 100f), new GUIContent("Use LEFT and RIGHT arrow to move with the camera."), textStyle);

	}
}
