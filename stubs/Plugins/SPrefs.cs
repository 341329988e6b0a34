// Stand-in of the secure-prefs plug-in: SPrefs and PlayerPrefsX hand every value on to PlayerPrefs.
using System.Linq;
using UnityEngine;

public static class SPrefs
{
	public static int GetInt(string key) => PlayerPrefs.GetInt(key);
	public static void SetInt(string key, int value) => PlayerPrefs.SetInt(key, value);
	public static float GetFloat(string key) => PlayerPrefs.GetFloat(key);
	public static void SetFloat(string key, float value) => PlayerPrefs.SetFloat(key, value);
	public static string GetString(string key) => PlayerPrefs.GetString(key);
	public static void SetString(string key, string value) => PlayerPrefs.SetString(key, value);
	public static bool GetBool(string key) => PlayerPrefs.GetInt(key) != 0;
	public static void SetBool(string key, bool value) => PlayerPrefs.SetInt(key, value ? 1 : 0);
}

public static class PlayerPrefsX
{
	public static bool[] GetBoolArray(string key) => PlayerPrefs.GetString(key).Select(c => c == '1').ToArray();
	public static bool SetBoolArray(string key, bool[] values)
	{
		PlayerPrefs.SetString(key, new string(values.Select(v => v ? '1' : '0').ToArray()));
		return true;
	}
}
