using UnityEngine;

/// <summary>
/// Attaching this script to a collider and a UIPanel will make it center on the clicked collider, assuming
/// it's a child of the UIPanel in question.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Center Scroll View on Click")]
public class UICenterOnClick : MonoBehaviour
{
    void OnClick ()
    {
		UICenterOnChild centerOnChild = NGUITools.FindInParents<UICenterOnChild>(gameObject);
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		
		// An existing centring helper takes precedence; when it is disabled the click does
		// nothing.
		if (centerOnChild != null)
		{
			if (centerOnChild.enabled) centerOnChild.CenterOn(transform);
		}
		else if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
		{
			UIScrollView scrollView = panel.GetComponent<UIScrollView>();

			// The panel's local point for the clicked item, negated, is the offset that moves that
			// item to the panel's origin; e.g. an item at local (0,-120) gives a target of
			// (0,120).
			Vector3 pos = -panel.cachedTransform.InverseTransformPoint(transform.position);
			// Locked axes keep the panel's current position, so the spring only travels along
			// directions the scroll view allows.
			if (!scrollView.canMoveHorizontally) pos.x = panel.cachedTransform.localPosition.x;
			if (!scrollView.canMoveVertically) pos.y = panel.cachedTransform.localPosition.y;

			SpringPanel.Begin(panel.gameObject, pos, 6f);
		}
    }
}
