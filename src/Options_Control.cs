/*
 * Keeps the most recently awakened instance in static OC, alongside two public floats.
 */
using UnityEngine;

public class Options_Control : MonoBehaviour {

	public static Options_Control OC;

	public float then_low_monsterDamage;
	public float tutorial_low_mucis_value;

	void Awake () {
		OC = this;
	}
}
