namespace leash.core.facebook
{
	using System;

	/** An DeserializeException thrown when an objects in the network stack could
	 *  not deserialize.
	 */
	internal class DeserializeException : Exception
	{
		/// <summary>
		/// Without a cause, inner stays null.
		/// </summary>
		public DeserializeException(string message, Exception inner = null) : base(message, inner)
		{
		}

		/// <summary>
		/// Cause-only form supplies a fixed default message.
		/// </summary>
		public DeserializeException(Exception inner) :
			base("Failed to deserialize an object", inner)
		{
		}
	}
}
