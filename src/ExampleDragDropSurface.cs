using UnityEngine;

/// <summary>
/// This script, when attached to a panel, allows the dragged and dropped objects to be snapped to grid.
/// </summary>

[AddComponentMenu("NGUI/Examples/Drag and Drop Surface (Example)")]
public class ExampleDragDropSurface : MonoBehaviour
{
	/// <summary>
	/// Read-only flag here; nothing in this class acts on it, so whatever places objects on this
	/// surface decides how it is used.
	/// </summary>
	public bool rotatePlacedObject = false;
}
