using UnityEngine;

/// <summary>
/// UIDragDropContainer makes it possible to move UIDragDropItem objects around by reparenting instead of just dragging.
/// Note that it requires the objects that have UIDragDropItem attached as well as their potential targets to all have colliders.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Drag and Drop Container")]
public class UIDragDropContainer : MonoBehaviour
{
    /// <summary>
    /// By default the container is the transform that the script is attached to.
    /// You can change this by specifying a different target.
    /// </summary>
    
    public Transform reparentTarget;

    protected virtual void Start()
    {
	    // Filled in Start rather than Awake, so a target assigned before then is kept; an empty
	    // target makes the container its own transform.
	    if (reparentTarget == null)
	        reparentTarget = this.transform;
    }
}
