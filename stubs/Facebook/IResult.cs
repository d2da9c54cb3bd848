// Stand-in for the Facebook SDK results (Facebook.Unity.IResult, ILoginResult): the error and raw response text.
namespace Facebook.Unity
{
	public interface IResult
	{
		/// <summary>
		/// Error text, or null when the call did not fail.
		/// </summary>
		string Error { get; }

		/// <summary>
		/// The response as JSON text.
		/// </summary>
		string RawResult { get; }
	}

	public interface ILoginResult : IResult
	{
	}
}
