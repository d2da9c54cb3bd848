// Stand-in for UniExtensions (UniExtensions.Network.TcpClient): a TCP client; System.Net.Sockets.TcpClient does the work.
namespace UniExtensions.Network
{
	/// <summary>
	/// Connect(host, port) and Dispose() are those of System.Net.Sockets.TcpClient.
	/// </summary>
	public class TcpClient : System.Net.Sockets.TcpClient
	{
	}
}
