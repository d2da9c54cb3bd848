/// <summary>
/// A plain class with one instance, made on first use of Instance.
/// </summary>
public class Singleton<T> : ISingleton where T : class, new()
{
	private static T ms_Instance;

	public static T Instance
	{
		get
		{
			if (ms_Instance == null)
			{
				ms_Instance = new T();
			}
			return ms_Instance;
		}
	}

	/// <summary>
	/// The next use of Instance makes a new one.
	/// </summary>
	public void DestroySingleton()
	{
		ms_Instance = null;
	}
}
