// Stand-in for the Facebook SDK sign-in (Facebook.Unity.FB.LogInWithReadPermissions): signs nobody in.
using System.Collections.Generic;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public static class FB
	{
		/// <summary>
		/// There is no Facebook service here: every login answers at once as cancelled by the person,
		/// so nobody is ever signed in.
		/// </summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			if (callback != null)
				callback(new LoginResult());
		}

		class LoginResult : ILoginResult
		{
			public string Error { get { return null; } }
			public string RawResult { get { return "{\"cancelled\":true}"; } }
		}
	}
}
