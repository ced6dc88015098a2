// Stand-in for the NGUI interface kit: the widgets keep the state that the game
// sets and reads (text, colour, sprite, value, size, alpha), EventDelegate lists run their
// delegates, and NGUITools, UICamera, Localization and the small helpers do their plain work.
// Nothing is drawn. Its types stand in the namespace NGUI, which every file of the build uses (the
// global using below), so that the game's code names them as NGUI's own global types and Play can
// tell them from the game's classes.
global using NGUI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace NGUI;

public class BetterList<T> : IEnumerable<T>
{
    public T[] buffer = new T[0];
    public int size;

    public T this[int i] { get { return buffer[i]; } set { buffer[i] = value; } }

    public void Add(T item)
    {
        if (size == buffer.Length) Array.Resize(ref buffer, Math.Max(8, size * 2));
        buffer[size++] = item;
    }

    public void RemoveAt(int index)
    {
        if (index < 0 || index >= size) return;
        --size;
        Array.Copy(buffer, index + 1, buffer, index, size - index);
        buffer[size] = default(T);
    }

    public bool Remove(T item)
    {
        int index = Array.IndexOf(buffer, item, 0, size);
        if (index < 0) return false;
        RemoveAt(index);
        return true;
    }

    public bool Contains(T item) { return Array.IndexOf(buffer, item, 0, size) >= 0; }

    public void Clear() { size = 0; buffer = new T[0]; }

    public IEnumerator<T> GetEnumerator() { for (int i = 0; i < size; i++) yield return buffer[i]; }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
}

public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;
    public MonoBehaviour target;
    public string methodName;
    public bool oneShot;

    public EventDelegate(Callback call) { mCallback = call; }

    public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }

    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (target == null || string.IsNullOrEmpty(methodName)) return false;
        target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(target, null);
        return true;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate d in list.ToArray())
        {
            d.Execute();
            if (d.oneShot) list.Remove(d);
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        EventDelegate d = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(d);
        return d;
    }

    public static void Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        list.Add(new EventDelegate(callback));
    }
}

public static class RealTime
{
    public static float time { get { return Time.realtimeSinceStartup; } }
    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

public static class NGUITools
{
    /// <summary>Kept in PlayerPrefs, as NGUI keeps it.</summary>
    public static float soundVolume { get { return PlayerPrefs.GetFloat("Sound Volume", 1f); } set { PlayerPrefs.SetFloat("Sound Volume", value); } }

    public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }

    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        go.name = prefab.name;
        if (parent != null) go.transform.SetParent(parent.transform, false);
        return go;
    }

    public static T FindInParents<T>(GameObject go) where T : Component { return go == null ? null : go.GetComponentInParent<T>(); }

    public static T[] FindActive<T>() where T : Component { return UnityEngine.Object.FindObjectsOfType<T>(); }
}

public static class NGUIText
{
    static readonly string[] tags = { "[b]", "[/b]", "[i]", "[/i]", "[u]", "[/u]", "[s]", "[/s]", "[sub]", "[/sub]", "[sup]", "[/sup]", "[-]", "[/url]", "[/c]", "[c]" };

    /// <summary>Steps over one markup symbol at index: a style tag, [url=...], [RRGGBB] or [AA].</summary>
    public static bool ParseSymbol(string text, ref int index)
    {
        if (index >= text.Length || text[index] != '[') return false;
        foreach (string tag in tags)
            if (string.CompareOrdinal(text, index, tag, 0, tag.Length) == 0) { index += tag.Length; return true; }
        int close = text.IndexOf(']', index);
        if (close < 0) return false;
        string inner = text.Substring(index + 1, close - index - 1);
        bool hex = (inner.Length == 2 || inner.Length == 6 || inner.Length == 8) && inner.All(Uri.IsHexDigit);
        if (!hex && !inner.StartsWith("url=")) return false;
        index = close + 1;
        return true;
    }

    public static string EncodeAlpha(float a)
    {
        return Mathf.Clamp(Mathf.RoundToInt(a * 255f), 0, 255).ToString("X2");
    }
}

public static class Localization
{
    public static string language = "English";

    public static string[] knownLanguages = { "English", "Russian" };

    /// <summary>No text table is loaded: the key itself is the text.</summary>
    public static string Get(string key) { return key; }

    public static string Get(string key, bool warnIfMissing) { return key; }
}

public class UIRect : MonoBehaviour
{
    public Transform cachedTransform { get { return transform; } }
    public GameObject cachedGameObject { get { return gameObject; } }
    public UIRect parent { get { return transform.parent == null ? null : NGUITools.FindInParents<UIRect>(transform.parent.gameObject); } }
    public virtual float alpha { get; set; } = 1f;
    public Transform anchorTarget;
    public void SetAnchor(Transform t) { anchorTarget = t; }
    public void ResetAndUpdateAnchors() { }
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;
    public int depth;

    public override float alpha { get { return color.a; } set { color.a = value; } }

    /// <summary>The corners in world space (bottom-left, top-left, top-right, bottom-right), the widget centred on its transform.</summary>
    public Vector3[] worldCorners
    {
        get
        {
            float x = width * 0.5f, y = height * 0.5f;
            Transform t = transform;
            return new[] { t.TransformPoint(new Vector3(-x, -y, 0f)), t.TransformPoint(new Vector3(-x, y, 0f)), t.TransformPoint(new Vector3(x, y, 0f)), t.TransformPoint(new Vector3(x, -y, 0f)) };
        }
    }
}

public class UISprite : UIWidget
{
    public string spriteName;
    public float fillAmount = 1f;
}

public class UILabel : UIWidget
{
    public string text = "";
    public bool supportEncoding = true;

    public string processedText { get { return text; } }
}

public class UIAtlas : MonoBehaviour { }

public class UIProgressBar : UIWidget
{
    public static UIProgressBar current;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            mValue = v;
            UIProgressBar before = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = before;
        }
    }
}

public class UISlider : UIProgressBar { }

/// <summary>A check box: a change of value runs onChange (current set to it); a click flips it.</summary>
public class UIToggle : MonoBehaviour
{
    public static UIToggle current;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool mValue;

    public bool value
    {
        get { return mValue; }
        set
        {
            if (mValue == value) return;
            mValue = value;
            UIToggle before = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = before;
        }
    }

    public bool isChecked { get { return value; } set { this.value = value; } }

    void OnClick() { value = !value; }
}

public class UIButton : MonoBehaviour
{
    public string normalSprite;
    public bool isEnabled = true;
}

/// <summary>Lays its children out in a grid; nothing is drawn, so Reposition keeps them in order.</summary>
public class UIGrid : MonoBehaviour
{
    public int maxPerLine;
    public bool animateSmoothly;
    public void Reposition() { }
}

public class UIPopupList : UIWidget
{
    public static UIPopupList current;
    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    string mSelected;

    public static bool isOpen { get { return false; } }

    public void Clear() { items.Clear(); }

    public string value
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            mSelected = value;
            UIPopupList before = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = before;
        }
    }
}

public class UITweener : MonoBehaviour
{
    public float duration = 1f;
}

public class UIDrawCall
{
    public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }
}

public class UIPanel : UIRect
{
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    public Vector2 clipOffset;
    public Vector4 baseClipRegion;
    public Vector2 clipSoftness;
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted }

    public Movement movement = Movement.Horizontal;
    public Vector3 mMomentum;

    public bool canMoveHorizontally { get { return movement != Movement.Vertical; } }

    public bool canMoveVertically { get { return movement != Movement.Horizontal; } }

    public void UpdatePosition() { }
}

/// <summary>Moves its panel towards target a little more each frame, as a spring would.</summary>
public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
    public float strength = 10f;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        Vector3 before = transform.localPosition;
        transform.localPosition = Vector3.Lerp(before, target, 1f - (float)Math.Exp(-strength * RealTime.deltaTime));
        if ((transform.localPosition - target).sqrMagnitude < 0.01f)
        {
            transform.localPosition = target;
            enabled = false;
        }
    }
}

/// <summary>Centres its panel on a child by springing the panel there.</summary>
public class UICenterOnChild : MonoBehaviour
{
    public float springStrength = 8f;

    public void CenterOn(Transform target)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel == null || target == null) return;
        Vector3 offset = panel.cachedTransform.InverseTransformPoint(target.position);
        SpringPanel.Begin(panel.gameObject, panel.cachedTransform.localPosition - offset, springStrength);
    }
}

/// <summary>A camera that moves with the drags and scrolls it is given.</summary>
public class UIDraggableCamera : MonoBehaviour
{
    public Vector2 scale = Vector2.one;
    public float scrollWheelFactor;

    public void Drag(Vector2 delta)
    {
        transform.localPosition -= new Vector3(delta.x * scale.x, delta.y * scale.y, 0f);
    }

    public void Scroll(float delta)
    {
        if (scrollWheelFactor != 0f) Drag(new Vector2(0f, delta * scrollWheelFactor));
    }
}

public class InvBaseItem
{
    public int id16;
    public string name;
}

public class InvGameItem { }

public class InvEquipment : MonoBehaviour { }

public class UIStorageSlot : MonoBehaviour
{
    public UIItemStorage storage;
    public int slot;
}

/// <summary>One glyph of a bitmap font: where it sits in the texture and how it is drawn.</summary>
public class BMGlyph
{
    public int index, x, y, width, height, offsetX, offsetY, advance, channel;

    /// <summary>Cuts the glyph to the texture rectangle, moving its offsets by what is cut at the left and top.</summary>
    public void Trim(int xMin, int yMin, int xMax, int yMax)
    {
        int right = x + width, bottom = y + height;
        if (x < xMin) { offsetX += xMin - x; x = xMin; }
        if (y < yMin) { offsetY += yMin - y; y = yMin; }
        width = Math.Max(0, Math.Min(right, xMax) - x);
        height = Math.Max(0, Math.Min(bottom, yMax) - y);
    }
}

/// <summary>The UI camera's shared state: the selected and hovered objects, the control scheme and the key reader.</summary>
public class UICamera : MonoBehaviour
{
    public enum ControlScheme { Mouse, Touch, Controller }

    public delegate bool GetKeyStateFunc(KeyCode key);

    static readonly List<UICamera> list = new List<UICamera>();

    public static GameObject selectedObject;
    public static GameObject hoveredObject;
    public static ControlScheme currentScheme = ControlScheme.Mouse;
    public static GetKeyStateFunc GetKey = Input.GetKey;

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    void OnEnable() { list.Add(this); }

    void OnDisable() { list.Remove(this); }

    /// <summary>The enabled UI camera whose camera draws the layer, or null.</summary>
    public static UICamera FindCameraForLayer(int layer)
    {
        foreach (UICamera cam in list)
            if (cam.cachedCamera != null && (cam.cachedCamera.cullingMask & (1 << layer)) != 0) return cam;
        return null;
    }
}

public class UIInput : MonoBehaviour
{
    public static UIInput current;
    public string value = "";
    public int characterLimit;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    /// <summary>Submits the typed text: onSubmit runs with current set to this input.</summary>
    public void Submit()
    {
        UIInput before = current;
        current = this;
        EventDelegate.Execute(onSubmit);
        current = before;
    }

    /// <summary>An input is selected while it is UICamera's selected object.</summary>
    public bool isSelected
    {
        get { return UICamera.selectedObject == gameObject; }
        set { if (value) UICamera.selectedObject = gameObject; else if (isSelected) UICamera.selectedObject = null; }
    }
}
