// Stand-in for the CodeStage anti-cheat kit (namespace CodeStage.AntiCheat.ObscuredTypes): the
// Obscured value types keep their value hidden under a key of their own, RandomizeCryptoKey picks a
// new key and keeps the value, and ObscuredPrefs keeps its values in PlayerPrefs.
using System;
using System.Globalization;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    static class CryptoKeys
    {
        static readonly System.Random rng = new System.Random();
        public static long Next() { lock (rng) return rng.NextInt64(1, long.MaxValue); }
    }

    public struct ObscuredInt : IFormattable, IComparable
    {
        long key, hidden;

        public ObscuredInt(int value) { key = CryptoKeys.Next(); hidden = value ^ key; }

        public void RandomizeCryptoKey() { this = new ObscuredInt((int)this); }

        public static implicit operator int(ObscuredInt o) { return (int)(o.hidden ^ o.key); }
        public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
        public static ObscuredInt operator ++(ObscuredInt o) { return new ObscuredInt((int)o + 1); }
        public static ObscuredInt operator --(ObscuredInt o) { return new ObscuredInt((int)o - 1); }
        public int CompareTo(object other) { return ((int)this).CompareTo((int)(ObscuredInt)other); }
        public override string ToString() { return ((int)this).ToString(); }
        public string ToString(string format) { return ((int)this).ToString(format); }
        public string ToString(string format, IFormatProvider provider) { return ((int)this).ToString(format, provider); }
    }

    public struct ObscuredDouble : IFormattable
    {
        long key, hidden;

        public ObscuredDouble(double value) { key = CryptoKeys.Next(); hidden = BitConverter.DoubleToInt64Bits(value) ^ key; }

        public void RandomizeCryptoKey() { this = new ObscuredDouble((double)this); }

        public static implicit operator double(ObscuredDouble o) { return BitConverter.Int64BitsToDouble(o.hidden ^ o.key); }
        public static implicit operator ObscuredDouble(double value) { return new ObscuredDouble(value); }
        public static implicit operator ObscuredDouble(ObscuredInt value) { return new ObscuredDouble((int)value); }
        public static ObscuredDouble operator ++(ObscuredDouble o) { return new ObscuredDouble((double)o + 1); }
        public static ObscuredDouble operator --(ObscuredDouble o) { return new ObscuredDouble((double)o - 1); }
        public override string ToString() { return ((double)this).ToString(); }
        public string ToString(string format) { return ((double)this).ToString(format); }
        public string ToString(string format, IFormatProvider provider) { return ((double)this).ToString(format, provider); }
    }

    public struct ObscuredFloat
    {
        long key, hidden;

        public ObscuredFloat(float value) { key = CryptoKeys.Next(); hidden = BitConverter.SingleToInt32Bits(value) ^ key; }

        public void RandomizeCryptoKey() { this = new ObscuredFloat((float)this); }

        public static implicit operator float(ObscuredFloat o) { return BitConverter.Int32BitsToSingle((int)(o.hidden ^ o.key)); }
        public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat(value); }
        public override string ToString() { return ((float)this).ToString(); }
        public string ToString(string format) { return ((float)this).ToString(format); }
    }

    public struct ObscuredBool
    {
        long key, hidden;

        public ObscuredBool(bool value) { key = CryptoKeys.Next(); hidden = (value ? 1 : 0) ^ key; }

        public void RandomizeCryptoKey() { this = new ObscuredBool((bool)this); }

        public static implicit operator bool(ObscuredBool o) { return (o.hidden ^ o.key) != 0; }
        public static implicit operator ObscuredBool(bool value) { return new ObscuredBool(value); }
        public override string ToString() { return ((bool)this).ToString(); }
    }

    public sealed class ObscuredString
    {
        char[] hidden;
        char key;

        public ObscuredString(string value) { Hide(value); }

        void Hide(string value)
        {
            key = (char)CryptoKeys.Next();
            hidden = value.ToCharArray();
            for (int i = 0; i < hidden.Length; i++) hidden[i] ^= key;
        }

        public void RandomizeCryptoKey() { Hide(ToString()); }

        public static implicit operator string(ObscuredString o)
        {
            return o?.ToString();
        }

        public static implicit operator ObscuredString(string value) { return value == null ? null : new ObscuredString(value); }
        public static bool operator ==(ObscuredString a, ObscuredString b) { return (string)a == (string)b; }
        public static bool operator !=(ObscuredString a, ObscuredString b) { return !(a == b); }
        public override bool Equals(object o) { return o is ObscuredString s && s == this || o is string t && t == this; }
        public override int GetHashCode() { return ToString().GetHashCode(); }

        public override string ToString()
        {
            char[] plain = (char[])hidden.Clone();
            for (int i = 0; i < plain.Length; i++) plain[i] ^= key;
            return new string(plain);
        }
    }

    public static class ObscuredPrefs
    {
        public static bool HasKey(string key) { return PlayerPrefs.HasKey(key); }
        public static void DeleteKey(string key) { PlayerPrefs.DeleteKey(key); }
        public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
        public static int GetInt(string key, int defaultValue = 0) { return PlayerPrefs.GetInt(key, defaultValue); }
        public static void SetFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }
        public static float GetFloat(string key, float defaultValue = 0f) { return PlayerPrefs.GetFloat(key, defaultValue); }
        public static void SetString(string key, string value) { PlayerPrefs.SetString(key, value); }
        public static string GetString(string key, string defaultValue = "") { return PlayerPrefs.GetString(key, defaultValue); }
        public static void SetBool(string key, bool value) { PlayerPrefs.SetInt(key, value ? 1 : 0); }
        public static bool GetBool(string key, bool defaultValue = false) { return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0; }
        public static void SetDouble(string key, double value) { PlayerPrefs.SetString(key, value.ToString("R", CultureInfo.InvariantCulture)); }

        public static double GetDouble(string key, double defaultValue = 0d)
        {
            return double.TryParse(PlayerPrefs.GetString(key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : defaultValue;
        }
    }
}
