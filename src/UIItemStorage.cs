using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This is an example script that creates a grid of storage slots from a template on start,
/// and resizes the optional background to fit the created slots.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Item Storage")]
public class UIItemStorage : MonoBehaviour
{
    public GameObject template;             // Template used for each inventory slot
    public UIWidget background;             // Optional background that will be resized to fit the items
    public int maxItemCount = 8;            // Maximum number of items in the storage
    public int maxRows = 4;                 // Used when arranging items
    public int maxColumns = 4;              // Used when arranging items
    public int spacing = 128;               // How far apart each inventory slot is (in pixels)
    public int padding = 10;                // Padding away from the edge of the background widget (in pixels)

    List<InvGameItem> mItems = new List<InvGameItem>();

    /// <summary>
    /// Full list of items (always maxItemCount in size).
    /// </summary>

    public List<InvGameItem> items { get { while (mItems.Count < maxItemCount) mItems.Add(null); return mItems; } }

    private void Start()
    {
        if (template != null)
        {
            int slotIndex = 0;
            Bounds bounds = new Bounds();

            // If maxRows * maxColumns is below maxItemCount, fewer slots are created than the list
            // holds.
            for (int row = 0; row < maxRows; ++row)
            {
                for (int column = 0; column < maxColumns; ++column)
                {
                    GameObject slotObject = NGUITools.AddChild(gameObject, template);
                    Transform slotTransform = slotObject.transform;
                    // The slot centre sits half a spacing in from the padding, and rows go down
                    // along negative Y.
                    slotTransform.localPosition = new Vector3(padding + (column + 0.5f) * spacing, -padding - (row + 0.5f) * spacing, 0.0f);

                    UIStorageSlot storageSlot = slotObject.GetComponent<UIStorageSlot>();
                    if (storageSlot != null) { storageSlot.storage = this; storageSlot.slot = slotIndex; }
                    // Bounds starts as a zero-size box at the origin, so this far corner sets its
                    // size. With padding 10 and spacing 128, one slot gives 20 + 128 = 148 per
                    // axis.
                    bounds.Encapsulate(new Vector3(padding * 2f + (column + 1) * spacing, -padding * 2f - (row + 1) * spacing, 0f));
                    // Stops once maxItemCount slots exist, so the background is sized here because
                    // the line after the loops is skipped.
                    if (++slotIndex >= maxItemCount)
                    {
                        if (background != null) background.transform.localScale = bounds.size;
                        return;
                    }
                }
            }
            if (background != null) background.transform.localScale = bounds.size;
        }
    }
    
    public InvGameItem GetItem(int slotIndex)
    {
        if (slotIndex < items.Count) return mItems[slotIndex];
        return null;
    }
    
    public InvGameItem Replace(int slotIndex, InvGameItem item)
    {
        if (slotIndex < maxItemCount)
        {
            // Reading items first pads mItems with nulls, so the index below exists.
            InvGameItem previous = items[slotIndex];
            mItems[slotIndex] = item;
            return previous;
        }
        // An out-of-range slot stores nothing and returns the item passed in.
        return item;
    }
}
