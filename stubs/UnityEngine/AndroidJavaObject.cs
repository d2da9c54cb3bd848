// Stand-in for the Unity engine API (UnityEngine.AndroidJavaObject): a Java object on an Android device; there is none here.
namespace UnityEngine
{
	/// <summary>
	/// No Java side exists off the device: calls do nothing and answer the default value.
	/// </summary>
	public class AndroidJavaObject
	{
		public void Call(string methodName, params object[] args)
		{
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return default(T);
		}
	}
}
