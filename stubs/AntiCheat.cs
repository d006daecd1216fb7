// Stand-in for the Anti-Cheat Toolkit's obscured types (CodeStage.AntiCheat.ObscuredTypes): plain values with the
// conversions and operators that src/ uses, saved through PlayerPrefs. The obscuring is not rebuilt: nothing is
// encoded.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		int value;
		public static implicit operator ObscuredInt(int value) { return new ObscuredInt { value = value }; }
		public static implicit operator int(ObscuredInt obscured) { return obscured.value; }
		public static ObscuredInt operator ++(ObscuredInt obscured) { return obscured.value + 1; }
		public static ObscuredInt operator --(ObscuredInt obscured) { return obscured.value - 1; }
		public override string ToString() { return value.ToString(); }
	}

	public struct ObscuredFloat
	{
		float value;
		public static implicit operator ObscuredFloat(float value) { return new ObscuredFloat { value = value }; }
		public static implicit operator float(ObscuredFloat obscured) { return obscured.value; }
		public override string ToString() { return value.ToString(); }
	}

	public static class ObscuredPrefs
	{
		public static int GetInt(string key) { return PlayerPrefs.GetInt(key); }
		public static float GetFloat(string key) { return PlayerPrefs.GetFloat(key); }
		public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
		public static void SetFloat(string key, float value) { PlayerPrefs.SetFloat(key, value); }
		public static bool HasKey(string key) { return PlayerPrefs.HasKey(key); }
	}
}
