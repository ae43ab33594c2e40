using System.Collections.Generic;

/// <summary>
/// One user's saved values. Ints, floats and strings are kept apart, as Unity's preferences keep
/// them, so one key can hold an int and a float at once (the volume slider index and the volume).
/// </summary>
public class UserData
{
	public Dictionary<string, int> ints = new Dictionary<string, int>();
	public Dictionary<string, float> floats = new Dictionary<string, float>();
	public Dictionary<string, string> strings = new Dictionary<string, string>();

	public bool HasKey(string key)
	{
		return ints.ContainsKey(key) || floats.ContainsKey(key) || strings.ContainsKey(key);
	}

	public int GetInt(string key, int defaultValue = 0)
	{
		int val;
		return ints.TryGetValue(key, out val)? val : defaultValue;
	}

	public void SetInt(string key, int value)
	{
		ints[key] = value;
	}

	public float GetFloat(string key, float defaultValue)
	{
		float val;
		return floats.TryGetValue(key, out val)? val : defaultValue;
	}

	public void SetFloat(string key, float value)
	{
		floats[key] = value;
	}

	public string GetString(string key, string defaultValue = "")
	{
		string val;
		return strings.TryGetValue(key, out val)? val : defaultValue;
	}

	public void SetString(string key, string value)
	{
		strings[key] = value;
	}

	public void ClearData()
	{
		ints.Clear();
		floats.Clear();
		strings.Clear();
	}
}
