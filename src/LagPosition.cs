using UnityEngine;

/// <summary>
/// Add this script to a UIWidget or a UIPanel and it will lag behind the actual position.
/// </summary>

public class LagPosition : MonoBehaviour
{
	/// <summary>
	/// How fast it's catching up.
	/// </summary>

	public Vector3 speed = new Vector3(10f, 10f, 10f);

	/// <summary>
	/// Ignore time scale when applying lag.
	/// </summary>

	public bool ignoreTimeScale = false;

	Transform mTrans;
	Vector3 mRelative;
	Vector3 mAbsolute;
	bool mStarted = false;

	/// <summary>
	/// Cache the transform and initialize the values.
	/// </summary>

	void Awake ()
	{
		mTrans = transform;
	}

	/// <summary>
	/// Remember the starting values.
	/// </summary>

	void Start ()
	{
		mStarted = true;
		// Runs after Awake, so mTrans is set; OnEnable skips resetting before Start because Awake
		// alone guarantees less ordering with other scripts.
		ResetPosition();
	}

	/// <summary>
	/// When the object is enabled, reset its position.
	/// </summary>

	void OnEnable () { if (mStarted) ResetPosition(); }

	/// <summary>
	/// Reset the position to where the transform is right now.
	/// </summary>

	public void ResetPosition ()
	{
		mAbsolute = mTrans.position;
		// Both values must be taken together: mRelative is the target offset, mAbsolute the point
		// the lag starts from.
		mRelative = mTrans.localPosition;
	}

	/// <summary>
	/// Apply the lag effect.
	/// </summary>

	void Update () { UpdatePosition(ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime); }

	/// <summary>
	/// Catch up with the target position almost immediately.
	/// </summary>

	public void OnRepositionEnd () { UpdatePosition(1000f); }

	/// <summary>
	/// Calculate the offset based on how far away the current position is from the target.
	/// </summary>

	void UpdatePosition (float delta)
	{
		// Uses the stored local offset instead of the current one, because the current local
		// position already carries the lag.
		Transform parent = mTrans.parent;

		// A root object has no parent to trail, so it stays put and keeps its last lagged
		// position.
		if (parent != null)
		{
			// Remember where this object wants to be
			Vector3 after = parent.position + parent.rotation * mRelative;

			// Move to this position with some lag
			mAbsolute.x = Mathf.Lerp(mAbsolute.x, after.x, Mathf.Clamp01(delta * speed.x));
			// Each axis eases independently, so a speed of 0 freezes that axis and values of
			// 1/delta or more snap it in one frame.
			mAbsolute.y = Mathf.Lerp(mAbsolute.y, after.y, Mathf.Clamp01(delta * speed.y));
			mAbsolute.z = Mathf.Lerp(mAbsolute.z, after.z, Mathf.Clamp01(delta * speed.z));

			// Save this position
			mTrans.position = mAbsolute;
		}
	}
}
