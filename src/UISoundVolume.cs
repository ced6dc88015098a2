/*
 * Ties the slider to the shared sound volume, loading it at start and saving every change.
 */
using UnityEngine;

[RequireComponent(typeof(UISlider))]
[AddComponentMenu("NGUI/Interaction/Sound Volume")]
public class UISoundVolume : MonoBehaviour
{
	void OnSliderChanged() { NGUITools.soundVolume = UIProgressBar.current.value; }
	void Awake()
	{

		UISlider bar = GetComponent<UISlider>();
		// Set before the handler is attached, so loading the value doesn't write it straight back.
		bar.value = NGUITools.soundVolume;
		EventDelegate.Set(bar.onChange, OnSliderChanged);
	}
}
