using System.Collections.Generic;

/// <summary>
/// Named debug options, e.g. "Time/Persistant Time Scale". Code registers an option with AddBool
/// and reads it with GetBool; the debug menu changes it with SetBool.
/// </summary>
public static class DebugMenu
{
	class BoolOption
	{
		public DebugMenuDelegate<bool> m_Callback;
	}

	static Dictionary<string, BoolOption> ms_BoolOptions = new Dictionary<string, BoolOption>();
	static Dictionary<string, bool> ms_BoolValues = new Dictionary<string, bool>();

	/// <summary>
	/// Registers an option and the callback that hears each new value; until it is set, GetBool
	/// answers the default its caller passes. An option registered before keeps its first registration unless
	/// bReplace.
	/// </summary>
	public static void AddBool(string name, bool bDefault, DebugMenuDelegate<bool> callback, bool bReplace)
	{
		if (bReplace || !ms_BoolOptions.ContainsKey(name))
		{
			ms_BoolOptions[name] = new BoolOption { m_Callback = callback };
		}
	}

	/// <summary>
	/// The value set for the option, else bDefault.
	/// </summary>
	public static bool GetBool(string name, bool bDefault)
	{
		bool value;
		return ms_BoolValues.TryGetValue(name, out value) ? value : bDefault;
	}

	/// <summary>
	/// Sets the option's value and tells its callback, if it is registered.
	/// </summary>
	public static void SetBool(string name, bool value)
	{
		ms_BoolValues[name] = value;
		BoolOption option;
		if (ms_BoolOptions.TryGetValue(name, out option) && option.m_Callback != null)
		{
			option.m_Callback(value);
		}
	}
}
