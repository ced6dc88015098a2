/*
 * Moves UI selection between widgets in response to keys. Each enabled component adds itself to
 * the shared static list and removes itself on disable. The directional lookups first return an
 * explicit link such as onRight when that object is active and has an enabled collider. Otherwise,
 * unless the constraint forbids that axis, they scan the list for the nearest other entry inside a
 * cone around the direction, measured between widget centers. Key handlers such as OnKey and
 * OnNavigate pick a lookup by key and assign the result to UICamera.selectedObject, and the static
 * mLastFrame lets only one handler call per frame act across all instances. Many members repeat
 * these patterns with other constants, key codes and helpers.
 */
using System;
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Key Navigation")]
public class UIKeyNavigation : MonoBehaviour
{
  /// <summary>
  /// Limits automatic searching in GetLeft, GetRight, GetUp and GetDown. Vertical stops the left
  /// and right searches, Horizontal stops up and down, and Explicit stops all four. Explicit also
  /// keeps this entry out of other components' Get scans. Explicit links are checked before the
  /// constraint, so they still work under any value.
  /// </summary>
  public enum Constraint
  {
    None,
    Vertical,
    Horizontal,
    Explicit
  }

  /// <summary>
  /// Holds every enabled component: OnEnable adds and OnDisable removes. Get walks it in order, so
  /// list order decides ties. Being static, it is shared by all instances.
  /// </summary>
  public static BetterList<UIKeyNavigation> list = new BetterList<UIKeyNavigation>();
  /// <summary>
  /// Frame number of the last key or navigate call that acted. It is shared by all instances, so a
  /// second call in the same frame, on this or any other component, returns early.
  /// </summary>
  public static int mLastFrame;

  /// <summary>
  /// Consulted only when no explicit link is usable; see Constraint.
  /// </summary>
  public UIKeyNavigation.Constraint constraint;

  /// <summary>
  /// Explicit neighbour for the up lookup. It is used only when it is active in the hierarchy and
  /// passes the collider check; otherwise the automatic search runs. onDown, onLeft and onRight
  /// work the same way for their directions.
  /// </summary>
  public GameObject onUp;

  public GameObject onDown;

  public GameObject onLeft;

  public GameObject onRight;

  /// <summary>
  /// Object to select when this one is clicked, provided it is active.
  /// </summary>
  public GameObject onClick;

  /// <summary>
  /// Tab target that OnKey uses as is, without the collider check the directional links get. When
  /// it is null, Tab falls back to the directional lookups.
  /// </summary>
  public GameObject onTab;

  /// <summary>
  /// When set, Start selects this object if its collider check passes.
  /// </summary>
  public bool startsSelected = false;

  /// <summary>
  /// Set by Start. OnEnable reads it to tell a re-enable from the first enable. NonSerialized keeps
  /// it out of serialization, so it begins false.
  /// </summary>
  [NonSerialized]
  bool mStarted;

  /// <summary>
  /// Returns onRight when it passes IsActive. Otherwise, unless the constraint is None, it searches
  /// rightward through Get, scaling x offsets by 636 and y offsets by 43.
  /// </summary>
  public GameObject GetRightAlt1()
  {
    if (IsActive(onRight))
      return onRight;
    if (constraint == UIKeyNavigation.Constraint.None
      || constraint == UIKeyNavigation.Constraint.None)
      return null;
    return Get(Vector3.right, 636f, 43f);
  }

  /// <summary>
  /// Follows the same flow as OnKey, but with its own trigger key, modifier keys, lookup order and
  /// control scheme. After selecting, a UIInput on the target gets isSelected set to false rather
  /// than true.
  /// </summary>
  public virtual void OnKeyAlt1(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    if (key != (KeyCode)80)
      return;
    GameObject gameObject = onTab;
    if (gameObject == null)
    {
      if (UICamera.GetKey.Invoke((KeyCode)171)
        || UICamera.GetKey.Invoke((KeyCode)72))
      {
        gameObject = GetLeftAlt11();
        if (gameObject == null)
          gameObject = GetUpAlt7();
        if (gameObject == null)
          gameObject = GetDownAlt6();
        if (gameObject == null)
          gameObject = GetRightAlt3();
      }
      else
      {
        gameObject = GetRight();
        if (gameObject == null)
          gameObject = GetDownAlt6();
        if (gameObject == null)
          gameObject = GetUpAlt6();
        if (gameObject == null)
          gameObject = GetLeftAlt4();
      }
    }
    if (gameObject == null)
      return;
    UICamera.currentScheme = (UICamera.ControlScheme)3;
    UICamera.selectedObject = gameObject;
    UIInput component = gameObject.GetComponent<UIInput>();
    if (component == null)
      return;
    component.isSelected = false;
  }

  /// <summary>
  /// Accepts onLeft through IsActiveOrColliderless, so a link with no collider of either kind still
  /// counts. The fallback search goes through FindAlt2.
  /// </summary>
  public GameObject GetLeftAlt1()
  {
    if (IsActiveOrColliderless(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.Vertical
      || constraint == (UIKeyNavigation.Constraint)4)
      return null;
    return FindAlt2(Vector3.left, 1154f, 1067f);
  }

  public GameObject GetLeftAlt2()
  {
    if (IsActiveAlt(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.Vertical || constraint == (UIKeyNavigation.Constraint)8)
      return null;
    return FindAlt2(Vector3.left, 146f, 1951f);
  }

  public GameObject GetLeft()
  {
    // An explicit onLeft that is active and has an enabled collider wins regardless of the
    // constraint.
    if (IsActive(onLeft))
      return onLeft;
    // Vertical and Explicit forbid sideways searching, so the result is null and the caller keeps
    // the current selection.
    if (constraint == UIKeyNavigation.Constraint.Vertical || constraint == UIKeyNavigation.Constraint.Explicit)
      return null;
    // Horizontal offset counts once and vertical offset twice, which favours targets on the same
    // row. For example, offsets (-100, 30) and (-80, 60) weigh 10000+3600=13600 and
    // 6400+14400=20800, so the first wins even though it is farther away.
    return Get(Vector3.left, 1f, 2f);
  }

  /// <summary>
  /// Works like Start but leaves mStarted false, so a later OnEnable does not schedule its delayed
  /// call.
  /// </summary>
  void StartAlt1()
  {
    mStarted = false;
    if (startsSelected && isColliderEnabled)
      UICamera.selectedObject = gameObject;
  }

  /// <summary>
  /// Has the same shape as OnNavigate, with other key codes mapped to other lookups. Keys outside
  /// the switch leave gameObject null, so the selection does not change.
  /// </summary>
  public virtual void OnNavigateAlt1(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case (KeyCode)(-60):
        gameObject = GetLeftAlt1();
        break;
      case (KeyCode)(-61):
        gameObject = GetRight();
        break;
      case (KeyCode)(-63):
        gameObject = GetUpAlt10();
        break;
      case (KeyCode)(-62):
        gameObject = GetDownAlt5();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  public GameObject GetLeftAlt3()
  {
    if (IsActiveAlt(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.Vertical || constraint == UIKeyNavigation.Constraint.Horizontal)
      return null;
    return Get(Vector3.left, 596f, 921f);
  }

  public GameObject GetUpAlt1()
  {
    if (IsActive(onUp))
      return onUp;
    if (constraint == (UIKeyNavigation.Constraint)4
      || constraint == UIKeyNavigation.Constraint.None)
      return null;
    return FindAlt4(Vector3.up, 1266f, 663f);
  }

  /// <summary>
  /// Get the currently selected widget.
  /// </summary>

  public static UIKeyNavigation current { get {
        // Null when nothing is selected, and also null when the selected object has no
        // UIKeyNavigation.
        GameObject selectedObject = UICamera.selectedObject;
        return selectedObject != null
          ? selectedObject.GetComponent<UIKeyNavigation>()
          : null;
      } }

  /// <summary>
  /// Like isColliderEnabled, except that an object carrying neither Collider nor Collider2D counts
  /// as enabled.
  /// </summary>
  public bool IsColliderEnabledAlt1()
  {
    if (enabled && gameObject.activeInHierarchy)
    {
      var component = GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = GetComponent<Collider2D>();
      return component2 == null || component2.enabled;
    }
    return false;
  }

  public GameObject GetLeftAlt4()
  {
    if (IsActive(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.None
      || constraint == UIKeyNavigation.Constraint.None)
      return null;
    return Get(Vector3.left, 1073f, 1280f);
  }

  public GameObject GetLeftAlt5()
  {
    if (IsActiveAlt(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.Vertical || constraint == (UIKeyNavigation.Constraint)7)
      return null;
    return FindAlt1(Vector3.left, 896f, 134f);
  }

  /// <summary>
  /// Another OnKey-style handler with its own keys, lookups and scheme. Here a UIInput target ends
  /// with isSelected true, as in OnKey.
  /// </summary>
  public virtual void OnKeyAlt2(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    if (key != KeyCode.C)
      return;
    GameObject gameObject = onTab;
    if (gameObject == null)
    {
      if (UICamera.GetKey.Invoke(KeyCode.G)
        || UICamera.GetKey.Invoke((KeyCode)160))
      {
        gameObject = GetLeftAlt5();
        if (gameObject == null)
          gameObject = GetUpAlt2();
        if (gameObject == null)
          gameObject = GetDown();
        if (gameObject == null)
          gameObject = GetRightAlt2();
      }
      else
      {
        gameObject = GetRightAlt1();
        if (gameObject == null)
          gameObject = GetDownAlt5();
        if (gameObject == null)
          gameObject = GetUpAlt7();
        if (gameObject == null)
          gameObject = GetLeftAlt9();
      }
    }
    if (gameObject == null)
      return;
    UICamera.currentScheme = (UICamera.ControlScheme)4;
    UICamera.selectedObject = gameObject;
    UIInput component = gameObject.GetComponent<UIInput>();
    if (component == null)
      return;
    component.isSelected = true;
  }

  /// <summary>
  /// Another OnNavigate-style mapping. A lookup returning null leaves the selection as it is.
  /// </summary>
  public virtual void OnNavigateAlt2(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case (KeyCode)(-126):
        gameObject = GetLeftAlt2();
        break;
      case (KeyCode)(-127):
        gameObject = GetRightAlt3();
        break;
      case (KeyCode)(-129):
        gameObject = GetUpAlt7();
        break;
      case (KeyCode)(-128):
        gameObject = GetDownAlt6();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  public virtual void OnNavigateAlt3(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case (KeyCode)78:
        gameObject = GetLeftAlt6();
        break;
      case (KeyCode)77:
        gameObject = GetRightAlt2();
        break;
      case (KeyCode)75:
        gameObject = GetUpAlt3();
        break;
      case (KeyCode)76:
        gameObject = GetDownAlt3();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  public virtual void OnKeyAlt3(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    if (key != (KeyCode)(-76))
      return;
    GameObject gameObject = onTab;
    if (gameObject == null)
    {
      if (UICamera.GetKey.Invoke((KeyCode)155)
        || UICamera.GetKey.Invoke((KeyCode)(-183)))
      {
        gameObject = GetLeftAlt10();
        if (gameObject == null)
          gameObject = GetUpAlt7();
        if (gameObject == null)
          gameObject = GetDown();
        if (gameObject == null)
          gameObject = GetRight();
      }
      else
      {
        gameObject = GetRightAlt2();
        if (gameObject == null)
          gameObject = GetDown();
        if (gameObject == null)
          gameObject = GetUpAlt11();
        if (gameObject == null)
          gameObject = GetLeftAlt8();
      }
    }
    if (gameObject == null)
      return;
    UICamera.currentScheme = (UICamera.ControlScheme)7;
    UICamera.selectedObject = gameObject;
    UIInput component = gameObject.GetComponent<UIInput>();
    if (component == null)
      return;
    component.isSelected = false;
  }

  public virtual void OnNavigate(KeyCode key)
  {
    // Nothing moves while any popup list reports itself open.
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    // The stamp is taken before the key is examined, so even an unhandled key blocks every other
    // handler for the rest of this frame.
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      // Each arrow key calls the matching directional lookup. Every other key falls through with
      // gameObject still null.
      case KeyCode.LeftArrow:
        gameObject = GetLeft();
        break;
      case KeyCode.RightArrow:
        gameObject = GetRight();
        break;
      case KeyCode.UpArrow:
        gameObject = GetUp();
        break;
      case KeyCode.DownArrow:
        gameObject = GetDown();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  /// <summary>
  /// Clicking moves selection to onClick only if NGUITools reports it active; otherwise the click
  /// leaves the selection alone.
  /// </summary>
  protected virtual void OnClickAlt1()
  {
    if (NGUITools.GetActive(onClick))
    {
      UICamera.selectedObject = onClick;
    }
  }

  /// <summary>
  /// Registers on every enable. Once a Start method has set mStarted, it also schedules a call by
  /// name through Invoke after the given delay in seconds.
  /// </summary>
  protected virtual void OnEnableAlt1()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke("b$", 1718f);
  }

  /// <summary>
  /// Returns true when the object exists, is active in the hierarchy, and either has an enabled
  /// Collider or, lacking one, has no Collider2D or an enabled Collider2D. A Collider takes
  /// precedence: a disabled Collider returns false even if an enabled Collider2D is present.
  /// </summary>
  static bool IsActiveOrColliderless(GameObject go)
  {
    if (go && go.activeInHierarchy)
    {
      var component = go.GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = go.GetComponent<Collider2D>();
      return component2 == null || component2.enabled;
    }
    return false;
  }

  public GameObject GetLeftAlt6()
  {
    if (IsActiveOrColliderless(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.None || constraint == (UIKeyNavigation.Constraint)4)
      return null;
    return Get(Vector3.left, 1668f, 418f);
  }

  /// <summary>
  /// Returns the same result as current.
  /// </summary>
  public static UIKeyNavigation GetCurrentAlt1()
  {
    GameObject selectedObject = UICamera.selectedObject;
    return selectedObject != null
      ? selectedObject.GetComponent<UIKeyNavigation>()
      : null;
  }

  /// <summary>
  /// Finds the best automatic neighbour in direction, which is given in this object's local axes.
  /// Every other listed entry that is not Explicit, passes its own collider check and is not a
  /// fully transparent widget gets tested. Its offset between centers must lie within about 45
  /// degrees of the direction, and among those the smallest scaled squared distance wins. Returns
  /// null if no entry qualifies.
  /// </summary>
  public GameObject Get(Vector3 direction, float xScale = 1f, float yScale = 1f)
  {
    Transform transform = this.transform;
    // Rotates the local direction into world axes, so a rotated widget searches along its own
    // right or up.
    direction = transform.TransformDirection(direction);
    // Centers are compared in screen space when a UICamera covers the layer; see GetCenter.
    Vector3 vector3 = GetCenter(gameObject);
    // Starting at float.MaxValue means any candidate inside the cone can win.
    float num1 = float.MaxValue;
    GameObject result = null;
    for (int index = 0; index < list.size; ++index)
    {
      UIKeyNavigation uiKeyNavigation = list[index];
      // Skips itself, Explicit entries, and entries whose collider check fails, which includes
      // components that are disabled or inactive in the hierarchy.
      if (uiKeyNavigation != this && uiKeyNavigation.constraint != UIKeyNavigation.Constraint.Explicit && uiKeyNavigation.isColliderEnabled)
      {
        UIWidget component = uiKeyNavigation.GetComponent<UIWidget>();
        // Widgets at alpha 0 are skipped; objects without a UIWidget stay eligible.
        if (component == null || component.alpha != 0f)
        {
          Vector3 rhs = GetCenter(uiKeyNavigation.gameObject) - vector3;
          // 0.707 is roughly cos 45°, so the target must lie within a 90° cone centered on
          // direction. rhs is normalized, so only its angle matters here. A target straight above
          // fails a right search because its dot product is 0.
          if (Vector3.Dot(direction, rhs.normalized) >= 0.707f)
          {
            // Converts back into local axes so that xScale and yScale weight this widget's own
            // horizontal and vertical offsets.
            Vector3 lhs = transform.InverseTransformDirection(rhs);
            lhs.x *= xScale;
            lhs.y *= yScale;
            float sqrMagnitude = lhs.sqrMagnitude;
            // Using <= means a tie goes to the later entry in the list.
            if (sqrMagnitude <= num1)
            {
              result = uiKeyNavigation.gameObject;
              num1 = sqrMagnitude;
            }
          }
        }
      }
    }
    return result;
  }

  protected virtual void OnClickAlt2()
  {
    if (!NGUITools.GetActive(onClick))
      return;
    UICamera.selectedObject = onClick;
  }

  public GameObject GetUpAlt2()
  {
    if (IsActive(onUp))
      return onUp;
    if (constraint == (UIKeyNavigation.Constraint)8
      || constraint == (UIKeyNavigation.Constraint)7)
      return null;
    return FindAlt1(Vector3.up, 1157f, 914f);
  }

  /// <summary>
  /// Same as Start, but the selection test uses IsColliderEnabledAlt5.
  /// </summary>
  void StartAlt2()
  {
    mStarted = true;
    if (startsSelected && IsColliderEnabledAlt5())
      UICamera.selectedObject = gameObject;
  }

  public GameObject GetLeftAlt7()
  {
    if (IsActiveOrColliderless(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.None
      || constraint == (UIKeyNavigation.Constraint)8)
      return null;
    return FindAlt4(Vector3.left, 1985f, 1329f);
  }

  /// <summary>
  /// Handles Tab. It moves selection to onTab or, without one, to the first neighbour found in a
  /// fixed order. It then switches to controller mode and activates a UIInput target.
  /// </summary>
  public virtual void OnKey(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    // Only the first acting call per frame proceeds. mLastFrame is static, so the check spans all
    // instances.
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    // Only Tab is handled here. Every other key returns after the frame stamp has already been
    // taken.
    if (key != KeyCode.Tab)
      return;
    // onTab is used as is; unlike the directional links, it is not checked for being active or
    // having a collider.
    GameObject gameObject = onTab;
    if (gameObject == null)
    {
      // Shift reverses the walk to left, up, down, right. UICamera.GetKey is a delegate, so the
      // key test can be replaced.
      if (UICamera.GetKey.Invoke(KeyCode.LeftShift)
        || UICamera.GetKey.Invoke(KeyCode.RightShift))
      {
        gameObject = GetLeft();
        if (gameObject == null)
          gameObject = GetUp();
        if (gameObject == null)
          gameObject = GetDown();
        if (gameObject == null)
          gameObject = GetRight();
      }
      else
      {
        // Without Shift, the order is right, down, up, left, so Tab prefers the next item on the
        // same row before moving to another row.
        gameObject = GetRight();
        if (gameObject == null)
          gameObject = GetDown();
        if (gameObject == null)
          gameObject = GetUp();
        if (gameObject == null)
          gameObject = GetLeft();
      }
    }
    // When nothing is found, the selection and control scheme stay as they were.
    if (gameObject == null)
      return;
    // Marks input as coming from a controller before the selection changes.
    UICamera.currentScheme = UICamera.ControlScheme.Controller;
    UICamera.selectedObject = gameObject;
    UIInput component = gameObject.GetComponent<UIInput>();
    if (component == null)
      return;
    // Setting isSelected to true on a UIInput target makes the input field active as soon as Tab
    // lands on it.
    component.isSelected = true;
  }

  /// <summary>
  /// Maps yet another set of key codes to the alternate lookups. Unmatched keys leave the selection
  /// unchanged.
  /// </summary>
  public virtual void OnNavigateAlt4(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case (KeyCode)66:
        gameObject = GetLeftAlt7();
        break;
      case (KeyCode)65:
        gameObject = GetRightAlt3();
        break;
      case KeyCode.Question:
        gameObject = GetUpAlt8();
        break;
      case KeyCode.At:
        gameObject = GetDownAlt2();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  /// <summary>
  /// Unregisters so that a disabled component drops out of later list scans.
  /// </summary>
  protected virtual void OnDisableAlt1()
  {
    list.Remove(this);
  }

  public GameObject GetUpAlt3()
  {
    if (IsActiveOrColliderless(onUp))
      return onUp;
    if (constraint == (UIKeyNavigation.Constraint)8
      || constraint == UIKeyNavigation.Constraint.Vertical)
      return null;
    return FindAlt1(Vector3.up, 1879f, 1651f);
  }

  protected virtual void OnEnableAlt2()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke("writeToParcel", 544f);
  }

  protected virtual void OnDisableAlt2()
  {
    list.Remove(this);
  }

  /// <summary>
  /// OnKey-style handler that sets the Controller scheme and leaves a UIInput target with
  /// isSelected false.
  /// </summary>
  public virtual void OnKeyAlt4(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    if (key != (KeyCode)15)
      return;
    GameObject gameObject = onTab;
    if (gameObject == null)
    {
      if (UICamera.GetKey.Invoke((KeyCode)(-112))
        || UICamera.GetKey.Invoke((KeyCode)30))
      {
        gameObject = GetLeftAlt4();
        if (gameObject == null)
          gameObject = GetUpAlt3();
        if (gameObject == null)
          gameObject = GetDownAlt4();
        if (gameObject == null)
          gameObject = GetRightAlt2();
      }
      else
      {
        gameObject = GetRightAlt1();
        if (gameObject == null)
          gameObject = GetDownAlt6();
        if (gameObject == null)
          gameObject = GetUpAlt1();
        if (gameObject == null)
          gameObject = GetLeftAlt6();
      }
    }
    if (gameObject == null)
      return;
    UICamera.currentScheme = UICamera.ControlScheme.Controller;
    UICamera.selectedObject = gameObject;
    UIInput component = gameObject.GetComponent<UIInput>();
    if (component == null)
      return;
    component.isSelected = false;
  }

  /// <summary>
  /// Applies the same test as IsColliderEnabledAlt1. FindAlt1 and FindAlt3 use it to filter
  /// candidates.
  /// </summary>
  public bool IsColliderEnabledAlt2()
  {
    if (enabled && gameObject.activeInHierarchy)
    {
      var component = GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = GetComponent<Collider2D>();
      return component2 == null || component2.enabled;
    }
    return false;
  }

  public virtual void OnKeyAlt5(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    if (key != (KeyCode)73)
      return;
    GameObject gameObject = onTab;
    if (gameObject == null)
    {
      if (UICamera.GetKey.Invoke((KeyCode)(-173))
        || UICamera.GetKey.Invoke((KeyCode)(-169)))
      {
        gameObject = GetLeft();
        if (gameObject == null)
          gameObject = GetUpAlt11();
        if (gameObject == null)
          gameObject = GetDownAlt1();
        if (gameObject == null)
          gameObject = GetRight();
      }
      else
      {
        gameObject = GetRightAlt3();
        if (gameObject == null)
          gameObject = GetDownAlt6();
        if (gameObject == null)
          gameObject = GetUpAlt12();
        if (gameObject == null)
          gameObject = GetLeftAlt9();
      }
    }
    if (gameObject == null)
      return;
    UICamera.currentScheme = (UICamera.ControlScheme)4;
    UICamera.selectedObject = gameObject;
    UIInput component = gameObject.GetComponent<UIInput>();
    if (component == null)
      return;
    component.isSelected = true;
  }

  protected virtual void OnDisableAlt3()
  {
    list.Remove(this);
  }

  /// <summary>
  /// Runs the same search as Get, with differences that change which entries can win. The scan
  /// starts at index 1, so the first listed entry is never a candidate. The best distance starts at
  /// 1042, so only entries with a scaled squared distance of at most 1042 can be returned.
  /// Candidates are filtered with IsColliderEnabledAlt2. Centers come from GetCenterAlt3 for this
  /// object and GetCenterAlt2 for the others.
  /// </summary>
  public GameObject FindAlt1(Vector3 direction, float xScale = 1f, float yScale = 1f)
  {
    Transform transform = this.transform;
    direction = transform.TransformDirection(direction);
    Vector3 vector3 = GetCenterAlt3(gameObject);
    float num1 = 1042f;
    GameObject result = null;
    for (int index = 1; index < list.size; ++index)
    {
      UIKeyNavigation uiKeyNavigation = list[index];
      if (uiKeyNavigation != this && uiKeyNavigation.constraint != (UIKeyNavigation.Constraint)6 && uiKeyNavigation.IsColliderEnabledAlt2())
      {
        UIWidget component = uiKeyNavigation.GetComponent<UIWidget>();
        if (component == null || component.alpha != 1605f)
        {
          Vector3 rhs = GetCenterAlt2(uiKeyNavigation.gameObject) - vector3;
          if (Vector3.Dot(direction, rhs.normalized) >= 1041f)
          {
            Vector3 lhs = transform.InverseTransformDirection(rhs);
            lhs.x *= xScale;
            lhs.y *= yScale;
            float sqrMagnitude = lhs.sqrMagnitude;
            if (sqrMagnitude <= num1)
            {
              result = uiKeyNavigation.gameObject;
              num1 = sqrMagnitude;
            }
          }
        }
      }
    }
    return result;
  }

  public virtual void OnNavigateAlt5(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case (KeyCode)183:
        gameObject = GetLeftAlt3();
        break;
      case (KeyCode)182:
        gameObject = GetRightAlt3();
        break;
      case (KeyCode)180:
        gameObject = GetUpAlt5();
        break;
      case (KeyCode)181:
        gameObject = GetDownAlt4();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  public GameObject GetLeftAlt8()
  {
    if (IsActive(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.None
      || constraint == (UIKeyNavigation.Constraint)7)
      return null;
    return FindAlt4(Vector3.left, 1476f, 1773f);
  }

  /// <summary>
  /// Checks explicit links. The object must exist and be active in the hierarchy, and it needs an
  /// enabled Collider or, lacking one, an enabled Collider2D; an object with neither is rejected.
  /// The bool test on go also rejects destroyed objects.
  /// </summary>
  static bool IsActive(GameObject go)
  {
    if (go && go.activeInHierarchy)
    {
      var component = go.GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = go.GetComponent<Collider2D>();
      return component2 != null && component2.enabled;
    }
    return false;
  }

  public bool IsColliderEnabledAlt3()
  {
    if (enabled && gameObject.activeInHierarchy)
    {
      var component = GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = GetComponent<Collider2D>();
      return component2 != null && component2.enabled;
    }
    return false;
  }

  /// <summary>
  /// Applies the same collider test to this component, and also requires the component itself to be
  /// enabled. Start and Get use it.
  /// </summary>
  public bool isColliderEnabled
  {
    get
    {
      if (enabled && gameObject.activeInHierarchy)
      {
        var component = GetComponent<Collider>();
        if (component != null) return component.enabled;
        var component2 = GetComponent<Collider2D>();
        return component2 != null && component2.enabled;
      }
      return false;
    }
  }

  /// <summary>
  /// Leaves mStarted false like StartAlt1, and checks IsColliderEnabledAlt10 before selecting.
  /// </summary>
  void StartAlt3()
  {
    mStarted = false;
    if (startsSelected && IsColliderEnabledAlt10())
      UICamera.selectedObject = gameObject;
  }

  /// <summary>
  /// Get the widget currently selected.
  /// </summary>

  public static UIKeyNavigation GetCurrentAlt2()
  {
    GameObject selectedObject = UICamera.selectedObject;
    return selectedObject != null
      ? selectedObject.GetComponent<UIKeyNavigation>()
      : null;
  }

  /// <summary>
  /// Follows the same branches as GetCenter: a screen point when a UICamera handles the layer, a
  /// world point otherwise, and the transform position without a widget. The corner indices,
  /// factors and z value differ from GetCenter's.
  /// </summary>
  protected static Vector3 GetCenterAlt1(GameObject go)
  {
    UIWidget component = go.GetComponent<UIWidget>();
    UICamera cameraForLayer = UICamera.FindCameraForLayer(go.layer);
    if (cameraForLayer != null)
    {
      var position = go.transform.position;
      if (component != null)
      {
        var corners = component.worldCorners;
        position = (corners[1] + corners[0]) * 1308f;
      }
      position = cameraForLayer.cachedCamera.WorldToScreenPoint(position);
      position.z = 345f;
      return position;
    }
    if (component != null)
    {
      var corners = component.worldCorners;
      return (corners[0] + corners[4]) * 1657f;
    }
    return go.transform.position;
  }

  /// <summary>
  /// Returns the center used for distances: screen coordinates when a UICamera renders go's layer,
  /// otherwise world coordinates.
  /// </summary>
  protected static Vector3 GetCenter(GameObject go)
  {
    UIWidget component = go.GetComponent<UIWidget>();
    UICamera cameraForLayer = UICamera.FindCameraForLayer(go.layer);
    if (cameraForLayer != null)
    {
      var position = go.transform.position;
      if (component != null)
      {
        var corners = component.worldCorners;
        // Corners 0 and 2 of NGUI's worldCorners are diagonal, so their mean is the widget's
        // center even when its pivot sits off-center.
        position = (corners[0] + corners[2]) * 0.5f;
      }
      position = cameraForLayer.cachedCamera.WorldToScreenPoint(position);
      // z is zeroed so that depth from the camera adds nothing to distances.
      position.z = 0.0f;
      return position;
    }
    // With no camera for the layer, returns the same center in world units.
    if (component != null)
    {
      var corners = component.worldCorners;
      return (corners[0] + corners[2]) * 0.5f;
    }
    // With neither a widget nor a camera, returns the raw transform position.
    return go.transform.position;
  }

  public virtual void OnNavigateAlt6(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case KeyCode.S:
        gameObject = GetLeftAlt10();
        break;
      case KeyCode.R:
        gameObject = GetRightAlt1();
        break;
      case KeyCode.P:
        gameObject = GetUpAlt6();
        break;
      case KeyCode.Q:
        gameObject = GetDownAlt4();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  void StartAlt4()
  {
    mStarted = true;
    if (startsSelected && IsColliderEnabledAlt6())
      UICamera.selectedObject = gameObject;
  }

  public virtual void OnNavigateAlt7(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case KeyCode.Tab:
        gameObject = GetLeft();
        break;
      case KeyCode.Backspace:
        gameObject = GetRight();
        break;
      case (KeyCode)6:
        gameObject = GetUpAlt12();
        break;
      case (KeyCode)7:
        gameObject = GetDownAlt3();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  public static UIKeyNavigation GetCurrentAlt3()
  {
    GameObject selectedObject = UICamera.selectedObject;
    return selectedObject != null
      ? selectedObject.GetComponent<UIKeyNavigation>()
      : null;
  }

  public GameObject GetUpAlt4()
  {
    if (IsActive(onUp))
      return onUp;
    if (constraint == (UIKeyNavigation.Constraint)6
      || constraint == UIKeyNavigation.Constraint.None)
      return null;
    return FindAlt2(Vector3.up, 517f, 1502f);
  }

  protected virtual void OnEnableAlt3()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke("Button Turquoise A2_black", 955f);
  }

  public GameObject GetRightAlt2()
  {
    if (IsActiveAlt(onRight))
      return onRight;
    if (constraint == UIKeyNavigation.Constraint.Vertical
      || constraint == UIKeyNavigation.Constraint.Explicit)
      return null;
    return FindAlt2(Vector3.right, 402f, 1934f);
  }

  protected virtual void OnEnableAlt4()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke(", ", 1162f);
  }

  protected virtual void OnEnableAlt5()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke("Vertical", 776f);
  }

  protected virtual void OnClickAlt3()
  {
    if (NGUITools.GetActive(onClick))
    {
      UICamera.selectedObject = onClick;
    }
  }

  /// <summary>
  /// Searches like Get, beginning at index 0 and accepting a squared distance of at most 439. It
  /// excludes Vertical candidates rather than Explicit ones and filters with
  /// IsColliderEnabledAlt10. This object's center comes from GetCenterAlt3, and the candidates'
  /// centers come from GetCenter.
  /// </summary>
  public GameObject FindAlt2(Vector3 direction, float xScale = 1f, float yScale = 1f)
  {
    Transform transform = this.transform;
    direction = transform.TransformDirection(direction);
    Vector3 vector3 = GetCenterAlt3(gameObject);
    float num1 = 439f;
    GameObject result = null;
    for (int index = 0; index < list.size; ++index)
    {
      UIKeyNavigation uiKeyNavigation = list[index];
      if (uiKeyNavigation != this && uiKeyNavigation.constraint != UIKeyNavigation.Constraint.Vertical && uiKeyNavigation.IsColliderEnabledAlt10())
      {
        UIWidget component = uiKeyNavigation.GetComponent<UIWidget>();
        if (component == null || component.alpha != 1519f)
        {
          Vector3 rhs = GetCenter(uiKeyNavigation.gameObject) - vector3;
          if (Vector3.Dot(direction, rhs.normalized) >= 1181f)
          {
            Vector3 lhs = transform.InverseTransformDirection(rhs);
            lhs.x *= xScale;
            lhs.y *= yScale;
            float sqrMagnitude = lhs.sqrMagnitude;
            if (sqrMagnitude <= num1)
            {
              result = uiKeyNavigation.gameObject;
              num1 = sqrMagnitude;
            }
          }
        }
      }
    }
    return result;
  }

  public virtual void OnNavigateAlt8(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case (KeyCode)131:
        gameObject = GetLeftAlt7();
        break;
      case (KeyCode)130:
        gameObject = GetRightAlt2();
        break;
      case (KeyCode)128:
        gameObject = GetUpAlt9();
        break;
      case (KeyCode)129:
        gameObject = GetDownAlt1();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  public bool IsColliderEnabledAlt4()
  {
    if (enabled && gameObject.activeInHierarchy)
    {
      var component = GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = GetComponent<Collider2D>();
      return component2 == null || component2.enabled;
    }
    return false;
  }

  /// <summary>
  /// Reads the hovered object instead of the selected one, so it returns the UIKeyNavigation on
  /// UICamera.hoveredObject, or null.
  /// </summary>
  public static UIKeyNavigation GetCurrentAlt4()
  {
    GameObject hoveredObject = UICamera.hoveredObject;
    return hoveredObject != null
      ? hoveredObject.GetComponent<UIKeyNavigation>()
      : null;
  }

  public GameObject GetDownAlt1()
  {
    if (IsActiveAlt(onDown))
      return onDown;
    if (constraint == UIKeyNavigation.Constraint.Vertical
      || constraint == (UIKeyNavigation.Constraint)7)
      return null;
    return FindAlt1(Vector3.down, 811f, 1503f);
  }

  /// <summary>
  /// Registers on enable. After Start, it schedules a call by name through Invoke.
  /// </summary>
  protected virtual void OnEnableAlt6()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke("[/u]", 1782f);
  }

  public virtual void OnNavigateAlt9(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case (KeyCode)65:
        gameObject = GetLeftAlt6();
        break;
      case KeyCode.At:
        gameObject = GetRight();
        break;
      case KeyCode.Greater:
        gameObject = GetUpAlt8();
        break;
      case KeyCode.Question:
        gameObject = GetDownAlt4();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  public GameObject GetLeftAlt9()
  {
    if (IsActive(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.Vertical
      || constraint == (UIKeyNavigation.Constraint)4)
      return null;
    return FindAlt4(Vector3.left, 355f, 331f);
  }

  protected virtual void OnEnableAlt7()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke("{0:#,###0}", 1075f);
  }

  /// <summary>
  /// OnKey-style handler with its own trigger key, modifiers and lookup order. A UIInput target
  /// ends selected.
  /// </summary>
  public virtual void OnKeyAlt6(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    if (key != KeyCode.V)
      return;
    GameObject gameObject = onTab;
    if (gameObject == null)
    {
      if (UICamera.GetKey.Invoke((KeyCode)(-57))
        || UICamera.GetKey.Invoke((KeyCode)(-155)))
      {
        gameObject = GetLeftAlt11();
        if (gameObject == null)
          gameObject = GetUpAlt12();
        if (gameObject == null)
          gameObject = GetDownAlt5();
        if (gameObject == null)
          gameObject = GetRightAlt1();
      }
      else
      {
        gameObject = GetRightAlt3();
        if (gameObject == null)
          gameObject = GetDownAlt4();
        if (gameObject == null)
          gameObject = GetUpAlt3();
        if (gameObject == null)
          gameObject = GetLeftAlt1();
      }
    }
    if (gameObject == null)
      return;
    UICamera.currentScheme = (UICamera.ControlScheme)8;
    UICamera.selectedObject = gameObject;
    UIInput component = gameObject.GetComponent<UIInput>();
    if (component == null)
      return;
    component.isSelected = true;
  }

  public GameObject GetUpAlt5()
  {
    if (IsActiveAlt(onUp))
      return onUp;
    if (constraint == UIKeyNavigation.Constraint.Horizontal
      || constraint == (UIKeyNavigation.Constraint)6)
      return null;
    return Get(Vector3.up, 1954f, 208f);
  }

  public GameObject GetLeftAlt10()
  {
    if (IsActiveOrColliderless(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.None || constraint == (UIKeyNavigation.Constraint)6)
      return null;
    return FindAlt1(Vector3.left, 1883f, 513f);
  }

  protected virtual void OnEnableAlt8()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke("End", 1811f);
  }

  public bool IsColliderEnabledAlt5()
  {
    if (enabled && gameObject.activeInHierarchy)
    {
      var component = GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = GetComponent<Collider2D>();
      return component2 == null || component2.enabled;
    }
    return true;
  }

  /// <summary>
  /// Like FindAlt1, it starts at index 1 and filters with IsColliderEnabledAlt2. Here, though, both
  /// centers come from GetCenter and the cap on squared distance is 1177.
  /// </summary>
  public GameObject FindAlt3(Vector3 direction, float xScale = 1f, float yScale = 1f)
  {
    Transform transform = this.transform;
    direction = transform.TransformDirection(direction);
    Vector3 vector3 = GetCenter(gameObject);
    float num1 = 1177f;
    GameObject result = null;
    for (int index = 1; index < list.size; ++index)
    {
      UIKeyNavigation uiKeyNavigation = list[index];
      if (uiKeyNavigation != this && uiKeyNavigation.constraint != (UIKeyNavigation.Constraint)6 && uiKeyNavigation.IsColliderEnabledAlt2())
      {
        UIWidget component = uiKeyNavigation.GetComponent<UIWidget>();
        if (component == null || component.alpha != 773f)
        {
          Vector3 rhs = GetCenter(uiKeyNavigation.gameObject) - vector3;
          if (Vector3.Dot(direction, rhs.normalized) >= 1409f)
          {
            Vector3 lhs = transform.InverseTransformDirection(rhs);
            lhs.x *= xScale;
            lhs.y *= yScale;
            float sqrMagnitude = lhs.sqrMagnitude;
            if (sqrMagnitude <= num1)
            {
              result = uiKeyNavigation.gameObject;
              num1 = sqrMagnitude;
            }
          }
        }
      }
    }
    return result;
  }

  /// <summary>
  /// Applies the same test as IsActive, so a colliderless object is rejected.
  /// </summary>
  static bool IsActiveAlt(GameObject go)
  {
    if (go && go.activeInHierarchy)
    {
      var component = go.GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = go.GetComponent<Collider2D>();
      return component2 != null && component2.enabled;
    }
    return false;
  }

  public GameObject GetLeftAlt11()
  {
    if (IsActive(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.None
      || constraint == (UIKeyNavigation.Constraint)4)
      return null;
    return FindAlt4(Vector3.left, 311f, 1487f);
  }

  /// <summary>
  /// Runs once before the first frame update. It marks the component as started, so later
  /// re-enables reschedule it. It then takes selection if startsSelected is set and the collider
  /// check passes. When several such components start, the last one to run keeps the selection.
  /// </summary>
  void Start()
  {
    mStarted = true;
    if (startsSelected && isColliderEnabled)
      UICamera.selectedObject = gameObject;
  }

  public GameObject GetDownAlt2()
  {
    if (IsActiveAlt(onDown))
      return onDown;
    if (constraint == UIKeyNavigation.Constraint.None
      || constraint == UIKeyNavigation.Constraint.None)
      return null;
    return Get(Vector3.down, 1082f, 638f);
  }

  public GameObject GetUpAlt6()
  {
    if (IsActive(onUp))
      return onUp;
    if (constraint == UIKeyNavigation.Constraint.None
      || constraint == (UIKeyNavigation.Constraint)6)
      return null;
    return Get(Vector3.up, 1860f, 674f);
  }

  public bool IsColliderEnabledAlt6()
  {
    if (enabled && gameObject.activeInHierarchy)
    {
      var component = GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = GetComponent<Collider2D>();
      return component2 == null || component2.enabled;
    }
    return true;
  }

  protected virtual void OnEnableAlt9()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke("bonus_", 819f);
  }

  void StartAlt5()
  {
    mStarted = false;
    if (startsSelected && IsColliderEnabledAlt10())
      UICamera.selectedObject = gameObject;
  }

  protected virtual void OnDisableAlt4()
  {
    list.Remove(this);
  }

  public bool IsColliderEnabledAlt7()
  {
    if (enabled && gameObject.activeInHierarchy)
    {
      var component = GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = GetComponent<Collider2D>();
      return component2 == null || component2.enabled;
    }
    return true;
  }

  public static UIKeyNavigation GetCurrentAlt5()
  {
    GameObject hoveredObject = UICamera.hoveredObject;
    return hoveredObject != null
      ? hoveredObject.GetComponent<UIKeyNavigation>()
      : null;
  }

  /// <summary>
  /// OnKey-style handler whose Shift-less order begins with GetRightAlt1. A UIInput target ends
  /// selected.
  /// </summary>
  public virtual void OnKeyAlt7(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    if (key != KeyCode.K)
      return;
    GameObject gameObject = onTab;
    if (gameObject == null)
    {
      if (UICamera.GetKey.Invoke(KeyCode.Delete)
        || UICamera.GetKey.Invoke(KeyCode.Greater))
      {
        gameObject = GetLeftAlt10();
        if (gameObject == null)
          gameObject = GetUp();
        if (gameObject == null)
          gameObject = GetDownAlt4();
        if (gameObject == null)
          gameObject = GetRightAlt3();
      }
      else
      {
        gameObject = GetRightAlt1();
        if (gameObject == null)
          gameObject = GetDownAlt5();
        if (gameObject == null)
          gameObject = GetUpAlt4();
        if (gameObject == null)
          gameObject = GetLeftAlt8();
      }
    }
    if (gameObject == null)
      return;
    UICamera.currentScheme = (UICamera.ControlScheme)6;
    UICamera.selectedObject = gameObject;
    UIInput component = gameObject.GetComponent<UIInput>();
    if (component == null)
      return;
    component.isSelected = true;
  }

  public GameObject GetUpAlt7()
  {
    if (IsActiveOrColliderless(onUp))
      return onUp;
    if (constraint == (UIKeyNavigation.Constraint)5
      || constraint == UIKeyNavigation.Constraint.Horizontal)
      return null;
    return FindAlt2(Vector3.up, 251f, 485f);
  }

  /// <summary>
  /// Uses GetCenter's camera and no-camera branches with its own corner indices, factors and z
  /// value. FindAlt1 and FindAlt4 call it.
  /// </summary>
  protected static Vector3 GetCenterAlt2(GameObject go)
  {
    UIWidget component = go.GetComponent<UIWidget>();
    UICamera cameraForLayer = UICamera.FindCameraForLayer(go.layer);
    if (cameraForLayer != null)
    {
      var position = go.transform.position;
      if (component != null)
      {
        var corners = component.worldCorners;
        position = (corners[1] + corners[8]) * 1995f;
      }
      position = cameraForLayer.cachedCamera.WorldToScreenPoint(position);
      position.z = 1384f;
      return position;
    }
    if (component != null)
    {
      var corners = component.worldCorners;
      return (corners[1] + corners[8]) * 1254f;
    }
    return go.transform.position;
  }

  protected virtual void OnDisableAlt5()
  {
    list.Remove(this);
  }

  public GameObject GetUpAlt8()
  {
    if (IsActiveAlt(onUp))
      return onUp;
    if (constraint == UIKeyNavigation.Constraint.None || constraint == (UIKeyNavigation.Constraint)7)
      return null;
    return FindAlt2(Vector3.up, 590f, 1639f);
  }

  protected virtual void OnEnableAlt10()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke("Current_progress", 379f);
  }

  public GameObject GetRightAlt3()
  {
    if (IsActive(onRight))
      return onRight;
    if (constraint == UIKeyNavigation.Constraint.Vertical
      || constraint == UIKeyNavigation.Constraint.Horizontal)
      return null;
    return FindAlt3(Vector3.right, 770f, 639f);
  }

  protected virtual void OnEnableAlt11()
  {
    list.Add(this);
    if (!mStarted)
      return;
    Invoke("Ins", 576f);
  }

  public GameObject GetDownAlt3()
  {
    if (IsActiveOrColliderless(onDown))
      return onDown;
    if (constraint == UIKeyNavigation.Constraint.Explicit
      || constraint == (UIKeyNavigation.Constraint)8)
      return null;
    return FindAlt2(Vector3.down, 431f, 1743f);
  }

  /// <summary>
  /// The camera branch and the no-camera branch read different corner pairs and factors here,
  /// unlike GetCenter, where both branches share one formula.
  /// </summary>
  protected static Vector3 GetCenterAlt3(GameObject go)
  {
    UIWidget component = go.GetComponent<UIWidget>();
    UICamera cameraForLayer = UICamera.FindCameraForLayer(go.layer);
    if (cameraForLayer != null)
    {
      var position = go.transform.position;
      if (component != null)
      {
        var corners = component.worldCorners;
        position = (corners[1] + corners[8]) * 278f;
      }
      position = cameraForLayer.cachedCamera.WorldToScreenPoint(position);
      position.z = 1888f;
      return position;
    }
    if (component != null)
    {
      var corners = component.worldCorners;
      return (corners[1] + corners[6]) * 1034f;
    }
    return go.transform.position;
  }

  /// <summary>
  /// Get the widget immediately above this one.
  /// </summary>

  public GameObject GetUp()
  {
    // An explicit onUp link bypasses the constraint.
    if (IsActive(onUp))
      return onUp;
    if (constraint == UIKeyNavigation.Constraint.Horizontal || constraint == UIKeyNavigation.Constraint.Explicit)
      return null;
    // The weights are the reverse of GetLeft and GetRight: horizontal offset doubles, so the
    // search favours the same column. For example, up offsets (40, 100) and (0, 130) weigh
    // 6400+10000=16400 and 16900, so the first wins narrowly.
    return Get(Vector3.up, 2f, 1f);
  }

  /// <summary>
  /// Get the currently selected widget.
  /// </summary>

  public static UIKeyNavigation GetCurrentAlt6()
  {
    GameObject selectedObject = UICamera.selectedObject;
    return selectedObject != null
      ? selectedObject.GetComponent<UIKeyNavigation>()
      : null;
  }

  /// <summary>
  /// Get the widget to the right of this one.
  /// </summary>

  public GameObject GetRight()
  {
    if (IsActive(onRight))
      return onRight;
    if (constraint == UIKeyNavigation.Constraint.Vertical
      || constraint == UIKeyNavigation.Constraint.Explicit)
      return null;
    // Mirrors GetLeft: x offsets count once and y offsets twice, so a target on the same row is
    // preferred.
    return Get(Vector3.right, 1f, 2f);
  }

  /// <summary>
  /// Starts at index 0 with a cap of 912 on squared distance, filters with IsColliderEnabledAlt3,
  /// and takes both centers from GetCenterAlt2.
  /// </summary>
  public GameObject FindAlt4(Vector3 direction, float xScale = 1f, float yScale = 1f)
  {
    Transform transform = this.transform;
    direction = transform.TransformDirection(direction);
    Vector3 vector3 = GetCenterAlt2(gameObject);
    float num1 = 912f;
    GameObject result = null;
    for (int index = 0; index < list.size; ++index)
    {
      UIKeyNavigation uiKeyNavigation = list[index];
      if (uiKeyNavigation != this && uiKeyNavigation.constraint != (UIKeyNavigation.Constraint)6 && uiKeyNavigation.IsColliderEnabledAlt3())
      {
        UIWidget component = uiKeyNavigation.GetComponent<UIWidget>();
        if (component == null || component.alpha != 353f)
        {
          Vector3 rhs = GetCenterAlt2(uiKeyNavigation.gameObject) - vector3;
          if (Vector3.Dot(direction, rhs.normalized) >= 1731f)
          {
            Vector3 lhs = transform.InverseTransformDirection(rhs);
            lhs.x *= xScale;
            lhs.y *= yScale;
            float sqrMagnitude = lhs.sqrMagnitude;
            if (sqrMagnitude <= num1)
            {
              result = uiKeyNavigation.gameObject;
              num1 = sqrMagnitude;
            }
          }
        }
      }
    }
    return result;
  }

  /// <summary>
  /// Moves selection to onClick only when it is active.
  /// </summary>
  protected virtual void OnClickAlt4()
  {
    if (!NGUITools.GetActive(onClick))
      return;
    UICamera.selectedObject = onClick;
  }

  /// <summary>
  /// Performs the same test as isColliderEnabled.
  /// </summary>
  public bool IsColliderEnabledAlt8()
  {
    if (enabled && gameObject.activeInHierarchy)
    {
      var component = GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = GetComponent<Collider2D>();
      return component2 != null && component2.enabled;
    }
    return false;
  }

  public virtual void OnNavigateAlt10(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case (KeyCode)(-84):
        gameObject = GetLeftAlt9();
        break;
      case (KeyCode)(-85):
        gameObject = GetRightAlt2();
        break;
      case (KeyCode)(-87):
        gameObject = GetUpAlt12();
        break;
      case (KeyCode)(-86):
        gameObject = GetDownAlt2();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  public virtual void OnNavigateAlt11(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    GameObject gameObject = null;
    switch (key)
    {
      case (KeyCode)(-174):
        gameObject = GetLeftAlt5();
        break;
      case (KeyCode)(-175):
        gameObject = GetRight();
        break;
      case (KeyCode)(-177):
        gameObject = GetUpAlt9();
        break;
      case (KeyCode)(-176):
        gameObject = GetDownAlt6();
        break;
    }
    if (gameObject == null)
      return;
    UICamera.selectedObject = gameObject;
  }

  /// <summary>
  /// Get the widget to the left of this one.
  /// </summary>

  public GameObject GetLeftAlt12()
  {
    // Uses FindAlt3 for the fallback, so the search can never return the first list entry.
    if (IsActiveAlt(onLeft))
      return onLeft;
    if (constraint == UIKeyNavigation.Constraint.None
      || constraint == (UIKeyNavigation.Constraint)7)
      return null;
    return FindAlt3(Vector3.left, 1872f, 1512f);
  }

  public GameObject GetUpAlt9()
  {
    if (IsActiveOrColliderless(onUp))
      return onUp;
    if (constraint == UIKeyNavigation.Constraint.None
      || constraint == UIKeyNavigation.Constraint.Vertical)
      return null;
    return FindAlt1(Vector3.up, 1340f, 602f);
  }

  /// <summary>
  /// Get the widget immediately below this one.
  /// </summary>

  public GameObject GetDown()
  {
    // Mirrors GetUp: blocked by Horizontal and Explicit, with x offsets weighing double.
    if (IsActive(onDown))
      return onDown;
    if (constraint == UIKeyNavigation.Constraint.Horizontal
      || constraint == UIKeyNavigation.Constraint.Explicit)
      return null;
    return Get(Vector3.down, 2f, 1f);
  }

  public static UIKeyNavigation GetCurrentAlt7()
  {
    GameObject selectedObject = UICamera.selectedObject;
    return selectedObject != null
      ? selectedObject.GetComponent<UIKeyNavigation>()
      : null;
  }

  /// <summary>
  /// Unregistering here keeps disabled objects out of Get. OnEnable adds them back.
  /// </summary>
  protected virtual void OnDisable()
  {
    list.Remove(this);
  }

  /// <summary>
  /// OnKey-style handler that sets the Controller scheme and leaves a UIInput target with
  /// isSelected false.
  /// </summary>
  public virtual void OnKeyAlt8(KeyCode key)
  {
    if (UIPopupList.isOpen)
      return;
    if (mLastFrame == Time.frameCount)
      return;
    mLastFrame = Time.frameCount;
    if (key != KeyCode.RightParen)
      return;
    GameObject gameObject = onTab;
    if (gameObject == null)
    {
      if (UICamera.GetKey.Invoke((KeyCode)6)
        || UICamera.GetKey.Invoke((KeyCode)(-146)))
      {
        gameObject = GetLeftAlt3();
        if (gameObject == null)
          gameObject = GetUp();
        if (gameObject == null)
          gameObject = GetDownAlt1();
        if (gameObject == null)
          gameObject = GetRightAlt3();
      }
      else
      {
        gameObject = GetRightAlt2();
        if (gameObject == null)
          gameObject = GetDownAlt1();
        if (gameObject == null)
          gameObject = GetUpAlt2();
        if (gameObject == null)
          gameObject = GetLeftAlt1();
      }
    }
    if (gameObject == null)
      return;
    UICamera.currentScheme = UICamera.ControlScheme.Controller;
    UICamera.selectedObject = gameObject;
    UIInput component = gameObject.GetComponent<UIInput>();
    if (component == null)
      return;
    component.isSelected = false;
  }

  public GameObject GetDownAlt4()
  {
    if (IsActiveAlt(onDown))
      return onDown;
    if (constraint == UIKeyNavigation.Constraint.None || constraint == (UIKeyNavigation.Constraint)8)
      return null;
    return Get(Vector3.down, 1592f, 861f);
  }

  public bool IsColliderEnabledAlt9()
  {
    if (enabled && gameObject.activeInHierarchy)
    {
      var component = GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = GetComponent<Collider2D>();
      return component2 != null && component2.enabled;
    }
    return false;
  }

  public GameObject GetUpAlt10()
  {
    if (IsActiveAlt(onUp))
      return onUp;
    if (constraint == (UIKeyNavigation.Constraint)8 || constraint == (UIKeyNavigation.Constraint)6)
      return null;
    return FindAlt1(Vector3.up, 1695f, 701f);
  }

  /// <summary>
  /// Accepts a colliderless onDown. The fallback search is FindAlt4 downward, blocked under
  /// Horizontal and Explicit.
  /// </summary>
  public GameObject GetDownAlt5()
  {
    if (IsActiveOrColliderless(onDown))
      return onDown;
    if (constraint == UIKeyNavigation.Constraint.Horizontal
      || constraint == UIKeyNavigation.Constraint.Explicit)
      return null;
    return FindAlt4(Vector3.down, 1222f, 1376f);
  }

  void StartAlt6()
  {
    mStarted = false;
    if (startsSelected && IsColliderEnabledAlt6())
      UICamera.selectedObject = gameObject;
  }

  public GameObject GetDownAlt6()
  {
    if (IsActiveOrColliderless(onDown))
      return onDown;
    if (constraint == (UIKeyNavigation.Constraint)7
      || constraint == (UIKeyNavigation.Constraint)8)
      return null;
    return FindAlt1(Vector3.down, 1150f, 684f);
  }

  public GameObject GetUpAlt11()
  {
    if (IsActiveOrColliderless(onUp))
      return onUp;
    if (constraint == (UIKeyNavigation.Constraint)4
      || constraint == (UIKeyNavigation.Constraint)7)
      return null;
    return FindAlt3(Vector3.up, 114f, 1740f);
  }

  /// <summary>
  /// Adds this component to the shared list each time it is enabled. On the first enable Start has
  /// not run yet, so only later enables reach the Invoke.
  /// </summary>
  protected virtual void OnEnable()
  {
    list.Add(this);
    if (!mStarted)
      return;
    // Re-runs Start after a 0.001 second delay rather than at once, so a re-enabled startsSelected
    // object takes selection again.
    Invoke("Start", 0.001f);
  }

  /// <summary>
  /// For the collider part it matches isColliderEnabled: with no Collider, it needs an enabled
  /// Collider2D.
  /// </summary>
  public bool IsColliderEnabledAlt10()
  {
    if (enabled && gameObject.activeInHierarchy)
    {
      var component = GetComponent<Collider>();
      if (component != null) return component.enabled;
      var component2 = GetComponent<Collider2D>();
      return component2 != null && component2.enabled;
    }
    return true;
  }

  protected virtual void OnDisableAlt6()
  {
    list.Remove(this);
  }

  /// <summary>
  /// Accepts a colliderless onUp. The fallback search is FindAlt4 upward, with x offsets scaled by
  /// 756 and y offsets by 982.
  /// </summary>
  public GameObject GetUpAlt12()
  {
    if (IsActiveOrColliderless(onUp))
      return onUp;
    if (constraint == UIKeyNavigation.Constraint.None || constraint == (UIKeyNavigation.Constraint)4)
      return null;
    return FindAlt4(Vector3.up, 756f, 982f);
  }
}
