using UnityEngine;

public partial class Tutorial_Control : MonoBehaviour {

	public Animation[] Craft_tut;

	// Invoked by name when the last phase is saved: shows the main interface that Game_Control
	// hides while the tutorial runs, then hides the tutorial.
	void Wtf () {
		NGUITools.SetActive (Game_Control.GC.Portrait_Player, true);
		NGUITools.SetActive (Game_Control.GC.Action_Bar, true);
		NGUITools.SetActive (Game_Control.GC.Button_Inventory, true);
		NGUITools.SetActive (Game_Control.GC.Enemy_Bar, true);
		NGUITools.SetActive (Game_Control.GC.Levels_Root, true);
		NGUITools.SetActive (Game_Control.GC.Monter_Click_Button, true);
		NGUITools.SetActive (Game_Control.GC.Craft_Click_Button, true);
		NGUITools.SetActive (gameObject, false);
	}
}
