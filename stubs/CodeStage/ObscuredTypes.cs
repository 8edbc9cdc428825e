// Replacement of CodeStage AntiCheat's obscured types and ObscuredPrefs: plain value holders with
// the conversions the game uses, and typed prefs stored through the engine stand-in's PlayerPrefs.
// A missing key reads 0, 0f or "".
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public struct ObscuredInt : IFormattable
    {
        /// <summary>
        /// Keeps the plain int; the real ObscuredInt keeps its value encrypted in memory.
        /// </summary>
        readonly int value;
        ObscuredInt(int v) { value = v; }
        public static implicit operator ObscuredInt(int value) => new ObscuredInt(value);
        public static implicit operator int(ObscuredInt value) => value.value;
        public static ObscuredInt operator ++(ObscuredInt input) => new ObscuredInt(input.value + 1);
        public override string ToString() => value.ToString();
        public string ToString(string format, IFormatProvider provider) => value.ToString(format, provider);
    }

    public struct ObscuredLong : IFormattable
    {
        readonly long value;
        ObscuredLong(long v) { value = v; }
        public static implicit operator ObscuredLong(long value) => new ObscuredLong(value);
        public static implicit operator long(ObscuredLong value) => value.value;
        public override string ToString() => value.ToString();
        public string ToString(string format, IFormatProvider provider) => value.ToString(format, provider);
    }

    public struct ObscuredFloat : IFormattable
    {
        readonly float value;
        ObscuredFloat(float v) { value = v; }
        public static implicit operator ObscuredFloat(float value) => new ObscuredFloat(value);
        public static implicit operator float(ObscuredFloat value) => value.value;
        public override string ToString() => value.ToString();
        public string ToString(string format, IFormatProvider provider) => value.ToString(format, provider);
    }

    public sealed class ObscuredString
    {
        readonly string value;
        ObscuredString(string v) { value = v; }
        public static implicit operator ObscuredString(string value) => value == null ? null : new ObscuredString(value);
        public static implicit operator string(ObscuredString value) => value?.value;
        public override string ToString() => value;
    }

    public static class ObscuredPrefs
    {
        /// <summary>
        /// These pass keys and plain values straight to PlayerPrefs, unlike the real ObscuredPrefs,
        /// which encrypts them before saving.
        /// </summary>
        public static bool HasKey(string key) => PlayerPrefs.HasKey(key);
        public static int GetInt(string key) => PlayerPrefs.GetInt(key);
        public static void SetInt(string key, int value) => PlayerPrefs.SetInt(key, value);
        public static float GetFloat(string key) => PlayerPrefs.GetFloat(key);
        public static void SetFloat(string key, float value) => PlayerPrefs.SetFloat(key, value);
        public static string GetString(string key) => PlayerPrefs.GetString(key);
        public static void SetString(string key, string value) => PlayerPrefs.SetString(key, value);
        public static void Save() => PlayerPrefs.Save();
    }
}
