/*
 * Shortens every child tweener's duration as the current progress bar value rises.
 */
using UnityEngine;

public class Tutorial5 : MonoBehaviour
{
	public void SetDurationToCurrentProgress()
	{
		foreach (UITweener uitweener in base.GetComponentsInChildren<UITweener>())
		{
			// Value 0 gives 2, 0.5 gives 1.25, 1 gives 0.5.
			uitweener.duration = Mathf.Lerp(2f, 0.5f, UIProgressBar.current.value);
		}
	}
}
