// Stand-in for the Unity engine API (UnityEngine.SystemInfo, UnityEngine.Application): facts about the machine.
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	/// <summary>
	/// Answers from this machine; there is no graphics device, so the graphics values are those of a null device.
	/// </summary>
	public static class SystemInfo
	{
		public static string deviceModel { get { return Environment.MachineName; } }

		public static string processorType { get { return RuntimeInformation.ProcessArchitecture.ToString(); } }

		public static int processorCount { get { return Environment.ProcessorCount; } }

		/// <summary>Megabytes.</summary>
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }

		public static string graphicsDeviceName { get { return "Null Device"; } }

		public static string graphicsDeviceVersion { get { return "NULL 1.0"; } }

		public static string graphicsDeviceVendor { get { return "None"; } }

		/// <summary>Megabytes.</summary>
		public static int graphicsMemorySize { get { return 0; } }
	}

	public static class Application
	{
		/// <summary>
		/// Whether this machine has a network connection (a host may set it); Boot asks the machine again.
		/// </summary>
		public static NetworkReachability internetReachability { get; set; } = MachineReachability();

		internal static void ResetReachability()
		{
			internetReachability = MachineReachability();
		}

		private static NetworkReachability MachineReachability()
		{
			return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
		}
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}
}
