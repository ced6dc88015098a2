// Stand-in for the Play Games bridge to Java objects (namespace Google.Developers). There is no Java
// VM here: a Java object is a table of the answers its methods give, found by its handle, and a
// static field is read from a table by class and field name. What no one has put there answers as
// an unset value (0, false, null), as the service does without a connection.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Google.Developers
{
    public interface IResult { }

    public interface PlayerStats { }

    public class JavaObjWrapper
    {
        static readonly Dictionary<IntPtr, Dictionary<string, object>> objects = new Dictionary<IntPtr, Dictionary<string, object>>();
        static readonly Dictionary<string, object> statics = new Dictionary<string, object>();
        static long lastHandle;

        protected JavaObjWrapper() { }

        public JavaObjWrapper(IntPtr rawObject) { RawObject = rawObject; }

        public IntPtr RawObject { get; private set; }

        /// <summary>Sets the answer of a method of the Java object with this handle (a new one where none is).</summary>
        public static IntPtr Put(long handle, string method, object value)
        {
            IntPtr ptr = new IntPtr(handle);
            if (!objects.ContainsKey(ptr)) objects[ptr] = new Dictionary<string, object>();
            objects[ptr][method] = value;
            return ptr;
        }

        /// <summary>Sets a static field of a Java class.</summary>
        public static void PutStatic(string clazz, string field, object value) { statics[clazz + "." + field] = value; }

        protected void CreateInstance(string clazzName, params object[] args)
        {
            RawObject = Put(++lastHandle + (1L << 40), "<init>", args);
            objects[RawObject]["getClass"] = clazzName;
        }

        public T InvokeCall<T>(string name, string sig, params object[] args)
        {
            objects.TryGetValue(RawObject, out Dictionary<string, object> answers);
            object value = null;
            if (answers == null || !answers.TryGetValue(name, out value) || value == null) return default(T);
            if (typeof(JavaObjWrapper).IsAssignableFrom(typeof(T)))
                return (T)Activator.CreateInstance(typeof(T), value is IntPtr p ? p : new IntPtr(Convert.ToInt64(value, CultureInfo.InvariantCulture)));
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>A call with no result: the stand-in object keeps the arguments it was given under the method's name.</summary>
        public void InvokeCallVoid(string name, string sig, params object[] args)
        {
            if (RawObject != IntPtr.Zero) Put(RawObject.ToInt64(), name, args);
        }

        static T Static<T>(string clazz, string field)
        {
            return statics.TryGetValue(clazz + "." + field, out object v) && v != null
                ? (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture) : default(T);
        }

        public static int GetStaticIntField(string clsName, string name) { return Static<int>(clsName, name); }

        public static float GetStaticFloatField(string clsName, string name) { return Static<float>(clsName, name); }

        public static string GetStaticStringField(string clsName, string name) { return Static<string>(clsName, name); }

        public static T GetStaticObjectField<T>(string clsName, string name, string sig) { return Static<T>(clsName, name); }
    }
}
