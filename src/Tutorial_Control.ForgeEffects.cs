/*
 * Coroutine that plays each Craft_tut element and its sound in turn, 0.2 seconds apart, then waits
 * 0.5 seconds and advances the tutorial.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Tutorial_Control : MonoBehaviour {
	IEnumerator Tutorial_Upgrade_Forge()
	{
		for(int p = 0; p < Craft_tut.Length; p++)
		{
			// Each play gets a pitch within 4 percent of normal, so the repeated sounds differ
			// slightly.
			Craft_tut[p].GetComponent<AudioSource>().pitch = Random.Range (0.96f, 1.04f);
			Craft_tut[p].GetComponent<AudioSource>().Play ();
			Craft_tut[p].Play ();
			yield return new WaitForSeconds (0.2f);
		}
		yield return new WaitForSeconds (0.5f);
		Tutorial_Step ();
	}
}
