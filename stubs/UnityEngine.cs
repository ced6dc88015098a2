// Stand-in for the Unity engine (namespace UnityEngine): objects and components, the GameObject and
// Transform hierarchy, the MonoBehaviour life cycle, coroutines, invokes, messages, time, input,
// PlayerPrefs and the value types the game's scripts use. Unity itself does not run here; the class
// StandIn at the end holds the engine's state, and Play drives it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string mName;
        internal bool destroyed;

        public virtual string name { get { return mName; } set { mName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

        public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t) { if (obj) StandIn.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

        public static void DestroyImmediate(Object obj) { StandIn.DestroyNow(obj); }

        public static T Instantiate<T>(T original) where T : Object { return (T)StandIn.Clone(original, null); }

        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)StandIn.Clone(original, parent); }

        public static Object Instantiate(Object original) { return StandIn.Clone(original, null); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = StandIn.Clone(original, null);
            Transform t = clone is GameObject go ? go.transform : ((Component)clone).transform;
            t.position = position;
            t.rotation = rotation;
            return clone;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }

        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }

        public static Object[] FindObjectsOfType(Type type)
        {
            return StandIn.objects.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c)).Cast<Object>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool mActive = true;

        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            StandIn.objects.Add(this);
            AddComponent<Transform>();
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return mActive; } }

        public bool activeInHierarchy
        {
            get { return mActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (mActive == value) return;
            bool was = activeInHierarchy;
            mActive = value;
            if (activeInHierarchy != was) StandIn.ActiveChanged(this, !was);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb) StandIn.behaviours.Add(mb);
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type need in new[] { r.m_Type0, r.m_Type1 })
                    if (need != null && GetComponent(need) == null) AddComponent(need);
            if (activeInHierarchy) StandIn.Wake(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }

        public Component GetComponent(string type) { return components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type); }

        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            StandIn.Collect(transform, includeInactive, found);
            return found.ToArray();
        }

        /// <summary>
        /// This stub also searches inactive objects; Unity's GetComponentInParent without
        /// includeInactive returns components of active GameObjects only.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null && (object)c is Object o && o) return c;
            }
            return default(T);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && !c.destroyed) received |= StandIn.Send(b, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }

        /// <summary>
        /// The options are ignored in this stub: each object is sent the message with
        /// DontRequireReceiver, so no error is logged when nothing receives it, whereas Unity logs
        /// one under RequireReceiver.
        /// </summary>
        public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
            foreach (Transform child in transform.children.ToArray()) child.gameObject.BroadcastMessage(methodName, value, options);
        }

        public static GameObject Find(string name)
        {
            string[] path = name.TrimStart('/').Split('/');
            foreach (GameObject g in StandIn.objects.ToArray())
            {
                if (!g.activeInHierarchy || g.name != path[path.Length - 1]) continue;
                Transform t = g.transform;
                bool match = true;
                for (int i = path.Length - 2; i >= 0 && match; i--)
                {
                    t = t.parent;
                    match = t != null && t.name == path[i];
                }
                if (match && (!name.StartsWith("/") || t.parent == null)) return g;
            }
            return null;
        }

        /// <summary>
        /// A tag that no object uses gives an empty array in this stub, unlike Unity, which throws
        /// a UnityException when the tag is not defined in the project's tag list.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return StandIn.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }

        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }

        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }

        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }

        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }

        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }

        public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform mParent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return mParent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform value) { SetParent(value, true); }

        public void SetParent(Transform value, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            bool was = gameObject.activeInHierarchy;
            if (mParent != null) mParent.children.Remove(this);
            mParent = value;
            if (value != null) value.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
            if (gameObject.activeInHierarchy != was) StandIn.ActiveChanged(gameObject, !was);
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public bool IsChildOf(Transform other)
        {
            for (Transform t = this; t != null; t = t.mParent) if (t == other) return true;
            return false;
        }

        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.TransformPoint(localPosition); }
            set { localPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
            set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); }
        }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            Vector3 v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }

        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        public Matrix4x4 localToWorldMatrix { get { return Matrix4x4.TRS(position, rotation, lossyScale); } }
    }

    public class Behaviour : Component
    {
        bool mEnabled = true;

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled == value) return;
                mEnabled = value;
                if (this is MonoBehaviour b && gameObject.activeInHierarchy && b.awoken)
                    StandIn.Call(b, value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled { get { return mEnabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Coroutine> routines = new List<Coroutine>();
        internal readonly List<StandIn.Invocation> invokes = new List<StandIn.Invocation>();

        public bool useGUILayout = true;

        /// <summary>
        /// This stub starts a coroutine on an inactive GameObject too; Unity refuses and logs an
        /// error that the game object is inactive.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(routine);
            routines.Add(c);
            StandIn.Step(this, c);
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)StandIn.Find(GetType(), methodName, 0).Invoke(this, null));
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            return StartCoroutine((IEnumerator)StandIn.Find(GetType(), methodName, 1).Invoke(this, new[] { value }));
        }

        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }

        public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in routines) if (c.stack[0] == routine) c.done = true; }

        public void StopCoroutine(string methodName) { foreach (Coroutine c in routines) if (c.method == methodName) c.done = true; }

        public void StopAllCoroutines() { foreach (Coroutine c in routines) c.done = true; }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new StandIn.Invocation { method = methodName, at = Time.time + time, repeat = repeatRate });
        }

        public void CancelInvoke() { invokes.Clear(); }

        public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }

        public bool IsInvoking(string methodName) { return invokes.Any(i => i.method == methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine
    {
        internal readonly List<IEnumerator> stack = new List<IEnumerator>();
        internal string method;
        internal bool done;
        internal object waiting;

        internal Coroutine(IEnumerator routine) { stack.Add(routine); method = routine?.GetType().Name; }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public static Vector2 one { get { return new Vector2(1, 1); } }
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t) { t = Mathf.Clamp01(t); return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t); }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
        /// <summary>
        /// Vector2 compares its components exactly in this stub, while Unity's Vector2 equality,
        /// like Vector3 here, counts vectors within 1e-5 of each other as equal.
        /// </summary>
        public static bool operator ==(Vector2 a, Vector2 b) { return a.x == b.x && a.y == b.y; }
        public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public override bool Equals(object o) { return o is Vector2 v && v == this; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2; }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 back { get { return new Vector3(0, 0, -1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
        public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
        public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
        public static Vector3 Min(Vector3 a, Vector3 b) { return new Vector3(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z)); }
        public static Vector3 Max(Vector3 a, Vector3 b) { return new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z)); }
        public override bool Equals(object o) { return o is Vector3 v && v == this; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Vector4 zero { get { return new Vector4(0, 0, 0, 0); } }
        public static implicit operator Vector4(Vector3 v) { return new Vector4(v.x, v.y, v.z, 0); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = 2f * Vector3.Cross(u, v);
            return v + q.w * t + Vector3.Cross(u, t);
        }

        public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
    }

    public struct Matrix4x4
    {
        float[] m;

        /// <summary>
        /// A Matrix4x4 made with default or new Matrix4x4() has no array and so reads as the
        /// identity in this stub, while in Unity such a matrix is all zeros.
        /// </summary>
        float this[int row, int col] { get { return m == null ? (row == col ? 1f : 0f) : m[row * 4 + col]; } }

        public static Matrix4x4 identity { get { return TRS(Vector3.zero, Quaternion.identity, Vector3.one); } }

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Vector3 cx = q * new Vector3(s.x, 0, 0), cy = q * new Vector3(0, s.y, 0), cz = q * new Vector3(0, 0, s.z);
            return new Matrix4x4 { m = new[] { cx.x, cy.x, cz.x, pos.x, cx.y, cy.y, cz.y, pos.y, cx.z, cy.z, cz.z, pos.z, 0, 0, 0, 1f } };
        }

        public Vector3 MultiplyPoint3x4(Vector3 p) { return MultiplyVector(p) + new Vector3(this[0, 3], this[1, 3], this[2, 3]); }

        public Vector3 MultiplyVector(Vector3 v)
        {
            return new Vector3(
                this[0, 0] * v.x + this[0, 1] * v.y + this[0, 2] * v.z,
                this[1, 0] * v.x + this[1, 1] * v.y + this[1, 2] * v.z,
                this[2, 0] * v.x + this[2, 1] * v.y + this[2, 2] * v.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f, 1); } }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
        /// <summary>
        /// Colors compare exactly here; Unity compares them as Vector4 values, with a small
        /// tolerance.
        /// </summary>
        public static bool operator ==(Color a, Color b) { return a.r == b.r && a.g == b.g && a.b == b.b && a.a == b.a; }
        public static bool operator !=(Color a, Color b) { return !(a == b); }
        public override bool Equals(object o) { return o is Color c && c == this; }
        public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() << 2 ^ b.GetHashCode() >> 2 ^ a.GetHashCode() >> 1; }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Bounds
    {
        Vector3 mMin, mMax;
        bool mSet;

        public Bounds(Vector3 center, Vector3 size) { mMin = center - size * 0.5f; mMax = center + size * 0.5f; mSet = true; }

        public Vector3 center { get { return (mMin + mMax) * 0.5f; } }
        public Vector3 size { get { return mMax - mMin; } }
        public Vector3 min { get { return mMin; } }
        public Vector3 max { get { return mMax; } }

        public void Encapsulate(Vector3 point)
        {
            if (!mSet) { mSet = true; mMin = mMax = Vector3.zero; }
            mMin = Vector3.Min(mMin, point);
            mMax = Vector3.Max(mMax, point);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
        public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Min(float a, float b) { return a < b ? a : b; }
        public static int Min(int a, int b) { return a < b ? a : b; }
        public static float Max(float a, float b) { return a > b ? a : b; }
        public static int Max(int a, int b) { return a > b ? a : b; }
        public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
        public const float Infinity = float.PositiveInfinity;
        public static float MoveTowards(float current, float target, float maxDelta) { return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta; }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();

        public static void InitState(int seed) { rng = new System.Random(seed); }

        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }

        /// <summary>
        /// The result is min plus a fraction below 1 of the span, so with min 2 and max 5 it lies
        /// from 2 up to but not including 5, barring float rounding; Unity's float Range can also
        /// return max itself.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }

    }

    public static class Time
    {
        internal static float mTime, mUnscaled, mFixed;
        internal static int mFrame;

        /// <summary>
        /// Time moves by a fixed 1/60 s a frame, whatever the wall clock does: deltaTime is that
        /// step times timeScale, and realtimeSinceStartup adds the unscaled step each frame, so
        /// after 120 frames it reads 2; Unity measures both from real elapsed time.
        /// </summary>
        public const float frameStep = 1f / 60f;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float time { get { return mTime; } }
        public static float deltaTime { get { return frameStep * timeScale; } }
        public static float unscaledDeltaTime { get { return frameStep; } }
        public static float realtimeSinceStartup { get { return mUnscaled; } }
        public static int frameCount { get { return mFrame; } }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 here; Unity reports the size of the actual screen or window.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        RightParen = 41, Greater = 62, Question = 63, At = 64, Backslash = 92,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, KeypadEnter = 271, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        RightShift = 303, LeftShift = 304, Mouse0 = 323, Mouse1, Mouse2,
        JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3
    }

    // Fed by Play's `key` and `tap` commands: what is down in the current frame.
    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) { return held.Contains(key); }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

        public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }

        public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }

        public static bool GetMouseButtonUp(int button) { return up.Contains(KeyCode.Mouse0 + button); }

        // Play's `tap` is one finger too: it touches the screen while the mouse button is down.
        public static int touchCount { get { return held.Contains(KeyCode.Mouse0) || up.Contains(KeyCode.Mouse0) ? 1 : 0; } }

        /// <summary>
        /// The phase is never Moved or Canceled in this stub: a held button between down and up
        /// reads Stationary even when mousePosition changes, while Unity reports Moved for a finger
        /// that moves.
        /// </summary>
        public static Touch GetTouch(int index)
        {
            if (index >= touchCount) throw new ArgumentException("Index out of bounds.");
            TouchPhase phase = down.Contains(KeyCode.Mouse0) ? TouchPhase.Began : up.Contains(KeyCode.Mouse0) ? TouchPhase.Ended : TouchPhase.Stationary;
            return new Touch { position = mousePosition, phase = phase };
        }

    }

    public class GUIContent
    {
        public string text;
        public GUIContent(string text) { this.text = text; }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class GUIStyleState { public Color textColor; }

    public class GUIStyle
    {
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
    }

    // Immediate-mode drawing: nothing is drawn here.
    public static class GUI
    {
        public static void Label(Rect position, GUIContent content, GUIStyle style) { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception e) { StandIn.exceptions.Add(e); Console.WriteLine(e); }
    }

    public static class Handheld
    {
        public static void Vibrate() { }
    }

    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        /// <summary>
        /// Always 0 in this stub; Unity gives the index of the loaded scene.
        /// </summary>
        public static int loadedLevel { get { return 0; } }
        public static bool quitting;
        public static int targetFrameRate = -1;
        /// <summary>The build is the game's Android one (UNITY_ANDROID).</summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static string identifier = "";
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
        /// <summary>
        /// Quit only sets quitting in this stub: no OnApplicationQuit is sent, PlayerPrefs are not
        /// saved and the frames go on; a Unity player sends OnApplicationQuit, writes PlayerPrefs
        /// to disk and closes.
        /// </summary>
        public static void Quit() { quitting = true; }
    }

    // Kept in the file PlayerPrefs.txt of the folder that the setting PLAY_DATA names (default: the
    // working folder): one line a key, "kind key value", key and value escaped.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> mPrefs;

        static string FilePath { get { return Path.Combine(StandIn.DataFolder, "PlayerPrefs.txt"); } }

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (mPrefs != null) return mPrefs;
                mPrefs = new Dictionary<string, object>();
                if (!File.Exists(FilePath)) return mPrefs;
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    string[] part = line.Split(' ');
                    if (part.Length != 3) continue;
                    string key = Uri.UnescapeDataString(part[1]), value = Uri.UnescapeDataString(part[2]);
                    if (part[0] == "i") mPrefs[key] = int.Parse(value, CultureInfo.InvariantCulture);
                    else if (part[0] == "f") mPrefs[key] = float.Parse(value, CultureInfo.InvariantCulture);
                    else mPrefs[key] = value;
                }
                return mPrefs;
            }
        }

        internal static void Unload() { mPrefs = null; }

        public static void Save()
        {
            Directory.CreateDirectory(StandIn.DataFolder);
            File.WriteAllLines(FilePath, Prefs.Select(p =>
                (p.Value is int ? "i " : p.Value is float ? "f " : "s ") + Uri.EscapeDataString(p.Key) + " " +
                Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
        }

        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

        public static void DeleteKey(string key) { Prefs.Remove(key); }

        public static void DeleteAll() { Prefs.Clear(); }

        public static void SetInt(string key, int value) { Prefs[key] = value; }

        public static void SetFloat(string key, float value) { Prefs[key] = value; }

        public static void SetString(string key, string value) { Prefs[key] = value ?? ""; }

        public static int GetInt(string key, int defaultValue = 0) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }

        public static float GetFloat(string key, float defaultValue = 0f) { return Prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }

        public static string GetString(string key, string defaultValue = "") { return Prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
    }

    /// <summary>
    /// The engine's state that Unity keeps out of sight: every object, the player loop's steps, and
    /// the queues of destroys. Play builds the scene on it and runs its frames.
    /// </summary>
    public static class StandIn
    {
        internal class Invocation { public string method; public float at, repeat; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        public static readonly List<Exception> exceptions = new List<Exception>();
        // Every MonoBehaviour of the scene, in the order they were added: the player loop's list.
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        public static string DataFolder { get { return Environment.GetEnvironmentVariable("PLAY_DATA") ?? Directory.GetCurrentDirectory(); } }

        public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

        /// <summary>The object under the pointer while Play taps it.</summary>
        public static GameObject Pointed;

        /// <summary>Holds a key (or mouse button) down for the next frame.</summary>
        public static void Press(KeyCode key) { Input.down.Add(key); Input.held.Add(key); }

        /// <summary>Empties the world: a new start, with PlayerPrefs read again from PLAY_DATA.</summary>
        public static void Reset()
        {
            GameObject[] roots = objects.Where(g => g.transform.parent == null).ToArray();
            // Emptied first, so that destroying each object has no list to search (a scene holds some ten thousand).
            objects.Clear();
            behaviours.Clear();
            foreach (GameObject g in roots) DestroyNow(g);
            destroyQueue.Clear();
            exceptions.Clear();
            Input.down.Clear(); Input.held.Clear(); Input.up.Clear();
            Time.mTime = Time.mUnscaled = Time.mFixed = 0f;
            Time.mFrame = 0;
            Time.timeScale = 1f;
            Application.quitting = false;
            Pointed = null;
            PlayerPrefs.Unload();
        }

        internal static MethodInfo Find(Type type, string name, int args)
        {
            var key = (type, name, args);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            return methods[key] = found;
        }

        /// <summary>Calls a message method as Unity does: an exception is logged and the loop goes on.</summary>
        public static bool Call(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo m = Find(b.GetType(), name, args.Length);
            if (m == null) return false;
            try
            {
                object result = m.Invoke(b, args);
                // Any message method that returns an IEnumerator is run as a coroutine here, Awake
                // and OnEnable included; Unity runs Start that way but not Awake or OnEnable.
                if (result is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }

        internal static bool Send(MonoBehaviour b, string name, object value)
        {
            if (Find(b.GetType(), name, 1) != null) return Call(b, name, value);
            return Call(b, name);
        }

        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour b) || b.awoken) return;
            b.awoken = true;
            Call(b, "Awake");
            if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
        }

        internal static void ActiveChanged(GameObject g, bool nowActive)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour b)) continue;
                if (nowActive)
                {
                    if (!b.awoken) Wake(b);
                    else if (b.enabled) Call(b, "OnEnable");
                }
                else if (b.awoken)
                {
                    if (b.enabled) Call(b, "OnDisable");
                    b.StopAllCoroutines();
                }
            }
            foreach (Transform child in g.transform.children.ToArray())
                if (child.gameObject.mActive) ActiveChanged(child.gameObject, nowActive);
        }

        internal static void Collect<T>(Transform t, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy) return;
            found.AddRange(t.gameObject.GetComponents<T>());
            foreach (Transform child in t.children) Collect(child, includeInactive, found);
        }

        static IEnumerable<MonoBehaviour> Live() { return Live(b => true); }

        static readonly Dictionary<Type, (bool update, bool lateUpdate, bool fixedUpdate)> loops = new Dictionary<Type, (bool, bool, bool)>();

        /// <summary>Which of the player loop's messages a behaviour's class has.</summary>
        static (bool update, bool lateUpdate, bool fixedUpdate) Loop(MonoBehaviour b)
        {
            Type t = b.GetType();
            if (!loops.TryGetValue(t, out var has)) loops[t] = has = (Find(t, "Update", 0) != null, Find(t, "LateUpdate", 0) != null, Find(t, "FixedUpdate", 0) != null);
            return has;
        }

        /// <summary>The live behaviours that pass a cheap test first (the loop asks many thousands a frame).</summary>
        static IEnumerable<MonoBehaviour> Live(Func<MonoBehaviour, bool> first)
        {
            return behaviours.ToArray().Where(b => first(b) && !b.destroyed && b.enabled && b.awoken && b.gameObject.activeInHierarchy);
        }

        /// <summary>Advances a coroutine to its next wait, or to its end.</summary>
        internal static void Step(MonoBehaviour owner, Coroutine c)
        {
            while (!c.done)
            {
                object w = c.waiting;
                if (w is WaitForSeconds s && Time.time < s.seconds) return;
                if (w is Coroutine inner && !inner.done) return;
                if (w is WWW www && !www.isDone) return;
                c.waiting = null;
                IEnumerator top = c.stack[c.stack.Count - 1];
                bool more;
                try { more = top != null && top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.done = true; return; }
                if (!more)
                {
                    c.stack.RemoveAt(c.stack.Count - 1);
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { c.stack.Add(nested); continue; }
                if (y is WaitForSeconds wait) c.waiting = new WaitForSeconds(Time.time + wait.seconds);
                else c.waiting = y;
                return;
            }
        }

        /// <summary>One frame of the player loop: Start, FixedUpdate, Update, coroutines, invokes, LateUpdate, destroys.</summary>
        public static void Frame()
        {
            Time.mFrame++;
            Time.mTime += Time.deltaTime;
            Time.mUnscaled += Time.unscaledDeltaTime;
            foreach (MonoBehaviour b in Live(b => !b.started)) { b.started = true; Call(b, "Start"); }
            while (Time.mFixed + Time.fixedDeltaTime <= Time.mTime)
            {
                Time.mFixed += Time.fixedDeltaTime;
                foreach (MonoBehaviour b in Live(b => b.started && Loop(b).fixedUpdate)) Call(b, "FixedUpdate");
            }
            foreach (MonoBehaviour b in Live(b => b.started && Loop(b).update)) Call(b, "Update");
            foreach (MonoBehaviour b in behaviours.ToArray().Where(b => b.routines.Count > 0 && b.gameObject.activeInHierarchy))
            {
                foreach (Coroutine c in b.routines.ToArray()) if (!b.destroyed) Step(b, c);
                b.routines.RemoveAll(c => c.done);
            }
            // Unity runs a pending Invoke whether or not its behaviour is enabled or its object active.
            foreach (MonoBehaviour b in behaviours.ToArray().Where(b => b.invokes.Count > 0 && !b.destroyed))
                foreach (Invocation i in b.invokes.ToArray())
                {
                    if (i.at > Time.time || !b.invokes.Contains(i)) continue;
                    if (i.repeat > 0f) i.at += i.repeat; else b.invokes.Remove(i);
                    Call(b, i.method);
                }
            foreach (MonoBehaviour b in Live(b => b.started && Loop(b).lateUpdate)) Call(b, "LateUpdate");
            EndOfFrame();
            Input.up.Clear();
            foreach (KeyCode k in Input.down) Input.up.Add(k);
            Input.held.ExceptWith(Input.down);
            Input.down.Clear();
        }

        /// <summary>Destroys what Destroy queued for this time.</summary>
        public static void EndOfFrame()
        {
            foreach (var d in destroyQueue.ToArray())
                if (d.Value <= Time.time) { destroyQueue.Remove(d); DestroyNow(d.Key); }
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in g.components.ToArray()) DestroyNow(c);
                g.transform.mParent?.children.Remove(g.transform);
                objects.Remove(g);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b && b.awoken)
                {
                    if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnDisable");
                    Call(b, "OnDestroy");
                }
                if (!(c is Transform) || c.gameObject.destroyed) c.gameObject.components.Remove(c);
                if (c is MonoBehaviour mb) behaviours.Remove(mb);
            }
            obj.destroyed = true;
        }

        /// <summary>Sends a message to every live behaviour (OnApplicationPause, OnApplicationQuit, ...).</summary>
        public static void Broadcast(string name, params object[] args)
        {
            foreach (MonoBehaviour b in Live()) Call(b, name, args);
        }

        /// <summary>Instantiate: copies the hierarchy, its components and their serialized fields.</summary>
        internal static Object Clone(Object original, Transform parent)
        {
            GameObject source = original is GameObject go ? go : ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(source, map);
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (var pair in map) if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            if (copy.activeInHierarchy) ActiveChangedWake(copy);
            return map[original];
        }

        static void ActiveChangedWake(GameObject g)
        {
            if (!g.mActive) return;
            foreach (Component c in g.components.ToArray()) Wake(c);
            foreach (Transform child in g.transform.children.ToArray()) ActiveChangedWake(child.gameObject);
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            g.mActive = source.mActive;
            map[source] = g;
            Transform st = source.transform, t = g.transform;
            map[st] = t;
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType());
                n.gameObject = g;
                if (c is Behaviour b) ((Behaviour)n).enabled = b.enabled;
                g.components.Add(n);
                if (n is MonoBehaviour mb) behaviours.Add(mb);
                map[c] = n;
            }
            foreach (Transform child in st.children) Copy(child.gameObject, map).transform.SetParent(t, false);
            return g;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Public readonly fields pass this test and are copied too; Unity serializes
                    // no readonly field, so a Unity clone keeps the value that its own initializer
                    // gave.
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
            if (value is Array a)
            {
                Array copy = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // Other reference values, such as instances of serializable classes or dictionaries,
            // are shared by the original and the clone in this stub; Unity deep-copies
            // serializable classes and does not copy dictionaries, so each of its clones has its
            // own.
            return value;
        }
    }
}

namespace UnityEngine
{
    // A real HTTP GET. The setting PLAY_HOSTS maps a host the code names to a local address, as
    // "host=127.0.0.1:8000,other.host=127.0.0.1:8001", asked over plain http.
    public class WWW
    {
        readonly System.Threading.Tasks.Task<byte[]> request;

        public WWW(string url)
        {
            this.url = url;
            var client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(10) };
            request = client.GetByteArrayAsync(MapHost(url));
        }

        public string url { get; }

        public static string MapHost(string url)
        {
            Uri uri = new Uri(url);
            foreach (string pair in (Environment.GetEnvironmentVariable("PLAY_HOSTS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split('=');
                if (kv.Length == 2 && kv[0].Trim() == uri.Host)
                    return new UriBuilder(uri) { Scheme = "http", Host = kv[1].Trim().Split(':')[0], Port = kv[1].Contains(':') ? int.Parse(kv[1].Split(':')[1]) : 80 }.Uri.ToString();
            }
            return url;
        }

        public bool isDone { get { return request.IsCompleted; } }

        public string error { get { return !isDone ? null : request.IsCompletedSuccessfully ? null : request.Exception?.GetBaseException().Message ?? "failed"; } }

        public byte[] bytes { get { return isDone && error == null ? request.Result : new byte[0]; } }

        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }

        /// <summary>Percent-escapes text for a URL, a space as '+'.</summary>
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s).Replace("%20", "+"); }
    }

    // What this machine reports of itself; there is no graphics device.
    public static class SystemInfo
    {
        public static string deviceModel { get { return Environment.MachineName; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        /// <summary>
        /// The shift turns bytes into megabytes. Unity reports the system RAM here, while this stub
        /// reports the memory that the .NET garbage collector sees as available, which a container
        /// limit can lower.
        /// </summary>
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0"; } }
        public static int graphicsMemorySize { get { return 0; } }
    }
}

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Collider2D : Behaviour { }

    /// <summary>An orthographic camera looking down its forward axis; nothing is drawn.</summary>
    public class Camera : Behaviour
    {
        public int cullingMask = -1;
        public float orthographicSize = 1f;

        /// <summary>
        /// Camera.main here is the first Camera found on an active object, enabled or not and
        /// whatever its tag; Unity returns the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main { get { return FindObjectOfType<Camera>(); } }

        /// <summary>
        /// The ray starts at the screen position itself and points along world +z, whatever the
        /// camera's transform; Unity's ray starts at the matching world point on the near plane and
        /// follows the camera's view.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, new Vector3(0, 0, 1)); }

        /// <summary>Pixels from the screen's bottom-left corner; z is the distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            // Only an orthographic view is worked out, where Unity also handles perspective
            // cameras. k is pixels per world unit: at 1280 by 720 with orthographicSize 5, k is
            // 72, so a point 1 unit to the right of an unrotated camera maps to x 712, y 360.
            Vector3 v = transform.InverseTransformDirection(p - transform.position);
            float k = Screen.height / (2f * orthographicSize);
            return new Vector3(Screen.width * 0.5f + v.x * k, Screen.height * 0.5f + v.y * k, v.z);
        }
    }
}

namespace UnityEngine
{
    public class BoxCollider : Collider { }

    /// <summary>Keeps the clip that plays; a clip plays until Stop, nothing moves.</summary>
    public class Animation : Behaviour
    {
        public string playing;
        public bool isPlaying { get { return playing != null; } }
        /// <summary>
        /// Play() takes the object's name as the clip, and both overloads return true; Unity's
        /// Play() plays the default clip and returns false when there is none or when the clip is
        /// not found.
        /// </summary>
        public bool Play() { playing = name; return true; }
        public bool Play(string clip) { playing = clip; return true; }
        public void Stop() { playing = null; }
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) { return state == name; }
    }

    /// <summary>Keeps the parameters the code sets and the state it plays; nothing moves.</summary>
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        /// <summary>
        /// The layer argument is ignored in this stub: every layer reports the state last given to
        /// Play.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { state = playing }; }
        public string playing;
        public void Play(string stateName) { playing = stateName; }
    }

    public class ParticleSystem : Component
    {
        public struct MainModule { public int maxParticles; }
        public MainModule main;
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true until Stop in this stub, whereas Unity's turns false once a
        /// non-looping system has finished emitting and its particles have died.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioClip : Object { }

    /// <summary>Keeps what plays; nothing is heard.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f, time;
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true until Stop here, even with no clip; Unity's becomes false when a
        /// non-looping clip ends, and Play without a clip plays nothing.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
        public readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string name, Color value) { colors[name] = value; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    /// <summary>A ray hits the collider of the object that Play's `tap` points at.</summary>
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            Collider c = StandIn.Pointed == null ? null : StandIn.Pointed.GetComponent<Collider>();
            if (c == null || !c.enabled || !StandIn.Pointed.activeInHierarchy) return false;
            hit.collider = c;
            // hit.point is the collider's own position here; Unity gives the point where the ray
            // meets the collider's surface.
            hit.point = c.transform.position;
            return true;
        }

        /// <summary>
        /// maxDistance is ignored in this stub; Unity reports no hit beyond it.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray, out hit); }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch { public Vector2 position; public TouchPhase phase; }
}

namespace UnityEngine.UI
{
    // Unity's UI kit: a built file names its namespace and uses none of its types.
}
