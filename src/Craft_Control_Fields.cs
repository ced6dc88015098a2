using UnityEngine;

public partial class Craft_Control : MonoBehaviour
{
	// Where the selection light sits on the chosen slot (the value Craft_Control.11.cs declares).
	public static Vector2 pos_select_craft_light = new Vector2(2.0f, 9.2f);
}
