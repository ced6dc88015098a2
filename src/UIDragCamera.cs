using UnityEngine;
/// <summary>
/// Add this script to a collider in your scene (or add the UIDragCamera to a panel, which will drag all widgets with colliders)
/// and it will forward all drag events to the UIDraggableCamera.
/// </summary>
[AddComponentMenu("NGUI/Interaction/Drag Camera")]
[ExecuteInEditMode]
public class UIDragCamera : MonoBehaviour
{
    public UIDraggableCamera draggableCamera;
    
    void OnDrag(Vector2 delta)
    {
	    // Drag events reach this component even when it is disabled, so the enabled and active
	    // checks drop input until both this object and the camera are live.
	    if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null && draggableCamera.enabled)
            draggableCamera.Drag(delta);
    }

    void Awake()
    {
        // A camera set in the inspector wins; the parent search only fills an empty field and runs
        // once in Awake.
        if (draggableCamera == null)
	    	draggableCamera = NGUITools.FindInParents<UIDraggableCamera>(gameObject);
	}

    void OnScroll (float delta)
    {
	    if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null && draggableCamera.enabled)
            draggableCamera.Scroll(delta);
    }
}
