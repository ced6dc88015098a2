using UnityEngine;

[RequireComponent(typeof(UISlider))]
[AddComponentMenu("NGUI/Interaction/Sound Volume")]
public class UISoundVolume : MonoBehaviour
{
	void OnSliderChanged() { PlayerSettings.Volume = UIProgressBar.current.value; }
	void Awake()
	{

		UISlider bar = GetComponent<UISlider>();
		bar.value = PlayerSettings.Volume;
		// Set replaces any existing onChange delegates; assigning value first avoids writing
		// Volume back during Awake.
		EventDelegate.Set(bar.onChange, OnSliderChanged);
	}
}
