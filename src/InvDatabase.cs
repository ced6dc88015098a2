using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Item database -- a collection of items that can be referenced by an ID,
/// or by the item's name.
/// </summary>

[ExecuteInEditMode]
[AddComponentMenu("NGUI/Examples/Item Database")]
public class InvDatabase : MonoBehaviour
{
	/// <summary>
	/// All active item databases.
	/// </summary>

	static public InvDatabase[] databases
	{
		get
		{
			if (mIsDirty)
			{
				mIsDirty = false;
				// The scan of active databases runs only after one has been enabled or disabled,
				// not on every lookup.
				mDatabases = NGUITools.FindActive<InvDatabase>();
			}
			return mDatabases;
		}
	}

	/// <summary>
	/// Database ID.
	/// </summary>

	public int databaseID = 0;

	/// <summary>
	/// Item list.
	/// </summary>

	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>
	/// Icon atlas associated with this database.
	/// </summary>

	public UIAtlas iconAtlas;

	static bool mIsDirty = true;
	static InvDatabase[] mDatabases = null;

	/// <summary>
	/// Mark the list of databases as dirty.
	/// </summary>

	void OnEnable () { mIsDirty = true; }

	/// <summary>
	/// Mark the list of databases as dirty.
	/// </summary>

	void OnDisable () { mIsDirty = true; }

	/// <summary>
	/// Search the database by the item's numeric ID.
	/// </summary>

	InvBaseItem Lookup (int id)
	{
		for (int i = 0, imax = items.Count; i < imax; ++i)
		{
			InvBaseItem item = items[i];
			// Only the item's 16-bit ID is compared, because the database was already chosen by
			// the upper bits.
			if (item.id16 == id) return item;
		}
		return null;
	}

	/// <summary>
	/// Find the database with the specified ID.
	/// </summary>

	static InvDatabase FindDatabase (int id)
	{
		for (int i = 0, imax = databases.Length; i < imax; ++i)
		{
			InvDatabase db = databases[i];
			if (db.databaseID == id) return db;
		}
		return null;
	}

	/// <summary>
	/// Get the item based on the encoded item ID.
	/// </summary>

	static public InvBaseItem FindByID (int itemID)
	{
		// The top 16 bits pick the database and the low 16 bits the item, so 0x00030007 means
		// database 3, item 7. An arithmetic shift makes a negative ID, such as -1, look up
		// database -1.
		InvDatabase db = FindDatabase(itemID >> 16);
		return (db != null) ? db.Lookup(itemID & 0xFFFF) : null;
	}

	/// <summary>
	/// Find the item reference by name. Slow!
	/// </summary>

	static public InvBaseItem FindByName (string exact)
	{
		for (int i = 0, imax = databases.Length; i < imax; ++i)
		{
			InvDatabase db = databases[i];
			for (int b = 0, bmax = db.items.Count; b < bmax; ++b)
			{
				InvBaseItem item = db.items[b];
				// The first match wins when names repeat across databases, following the order
				// FindActive returned.
				if (item.name == exact) return item;
			}
		}
		return null;
	}

	/// <summary>
	/// Get the encoded item ID of the specified item, or -1 if it is not in any database.
	/// </summary>

	static public int FindItemID (InvBaseItem item)
	{
		for (int i = 0, imax = databases.Length; i < imax; ++i)
		{
			InvDatabase db = databases[i];
			// Packs the same layout FindByID reads: database 2 with item 5 gives (2 << 16) | 5 =
			// 131077. A databaseID above 32767 sets the sign bit.
			if (db.items.Contains(item)) return (db.databaseID << 16) | item.id16;
		}
		return -1;
	}
}
