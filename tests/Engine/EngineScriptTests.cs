/*
 * Tests for engine-side scripts: a timed deactivation, UVs built from mesh vertices, the bundle
 * version values, the HTTP connection's socket lifetime, and the Google Play Games platform
 * without its plugin. Most tests step EngineHost frames with fixed deltas. The HTTP test uses a
 * real loopback socket.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using HTTP;
using UnityEngine;
using Xunit;

namespace Tests.Engine
{
	public class EngineScriptTests
	{
		[Fact]
		public void FxDisableAfterDelayDeactivatesItsObjectAfterDelay()
		{
			EngineHost.Boot();
			FxDisableAfterDelay fx = new GameObject("fx").AddComponent<FxDisableAfterDelay>();
			fx.delay = 1f;
			EngineHost.Frame(0.5f);
			EngineHost.Frame(0.5f);
			// Still active once exactly 1 s has passed; off by 1.5 s.
			Assert.True(fx.gameObject.activeSelf);
			EngineHost.Frame(0.5f);
			Assert.False(fx.gameObject.activeSelf);
		}

		[Fact]
		public void UVControlMapsRotatedVerticesAndUpdatesEachFrame()
		{
			EngineHost.Boot();
			GameObject go = new GameObject("quad");
			MeshFilter mf = go.AddComponent<MeshFilter>();
			mf.mesh = new Mesh { vertices = new[] { new Vector3(2f, 0f, 5f), new Vector3(2f, 1f) } };
			UVControl uv = go.AddComponent<UVControl>();
			uv.m_MeshFilter = mf;
			uv.m_MeshCenter = new Vector2(1f, 0f);
			uv.m_Rotate = 90f;
			uv.m_UVScale = 2f;
			uv.m_Update = true;
			// Each UV is the vertex's x and y minus m_MeshCenter, rotated by m_Rotate degrees,
			// divided by m_UVScale, shifted by 0.5 and mirrored on x.
			EngineHost.Frame(0.1f);
			// (1,0) about the centre turns to (0,1), halves to (0,0.5), moves to (0.5,1), mirrors to (-0.5,1).
			AssertUV(mf.mesh.uv, -0.5f, 1f, 0f, 1f);
			uv.m_Rotate = 0f;
			EngineHost.Frame(0.1f);
			// With m_Update set this runs every frame; unrotated, (1,0) halves to (0.5,0), shifts
			// to (1,0.5) and mirrors to (-1,0.5).
			AssertUV(mf.mesh.uv, -1f, 0.5f, -1f, 1f);
		}

		static void AssertUV(Vector2[] uv, params float[] xy)
		{
			// xy holds one x,y pair per vertex, each compared to four decimal places.
			for (int i = 0; i < xy.Length; i++)
				Assert.Equal(xy[i], i % 2 == 0 ? uv[i / 2].x : uv[i / 2].y, 4);
		}

		[Fact]
		public void TrackedBundleVersionReadsTheShippedResource()
		{
			Assert.Equal("1.0.0", TrackedBundleVersion.version);
			Assert.Equal("com.example.leash", TrackedBundleVersion.identifier);
		}

		[Fact]
		public void HttpConnectionConnectsAndDisposeReleasesStreamAndClient()
		{
			// Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			HttpConnection conn = new HttpConnection { host = "127.0.0.1", port = ((IPEndPoint)listener.LocalEndpoint).Port };
			conn.Connect();
			using (TcpClient server = listener.AcceptTcpClient())
			{
				// The timeout makes a read that gets no data fail after 5 s instead of waiting
				// forever.
				server.ReceiveTimeout = 5000;
				conn.stream = conn.client.GetStream();
				conn.stream.WriteByte(42);
				Assert.Equal(42, server.GetStream().ReadByte());
				conn.Dispose();
				Assert.Throws<ObjectDisposedException>(() => conn.stream.WriteByte(1));
				// -1 is end of stream, so Dispose closed the client's socket as well.
				Assert.Equal(-1, server.GetStream().ReadByte());
			}
			listener.Stop();
		}

		[Fact]
		public void GooglePlayGamesWithoutPluginFailsAndRelaysClientMessages()
		{
			EngineHost.Boot();
			ZGooglePlayGamesClient client = new GameObject("gpg").AddComponent<ZGooglePlayGamesClient>();
			// The frame lets the client set its static instance.
			EngineHost.Frame(0.1f);
			Assert.Same(client, ZGooglePlayGamesClient.instance);
			ZGooglePlayGamesPlatform platform = ZGooglePlayGamesPlatform.Activate();
			Assert.Same(platform, Social.Active);

			List<bool> results = new List<bool>();
			platform.localUser.Authenticate(results.Add);
			platform.ReportScore(10, "board", results.Add);
			platform.UnlockAchievement("a", results.Add);
			platform.IncrementAchievement("a", 1, results.Add);
			platform.ShowAchievementsUI();
			// Without the plugin every request reports false at once and the user stays
			// unauthenticated.
			Assert.Equal(new[] { false, false, false, false }, results);
			Assert.False(platform.localUser.authenticated);

			// Plugin messages arrive by name and reach the stored authentication callback.
			results.Clear();
			// Each of these messages calls the stored callback, true for ServiceConnected and
			// false for the failures. ResolutionFailed with "True" marks a manual decline, other
			// text clears it, and ServiceConnectionFailed sets it again.
			client.SendMessage("ServiceConnected", "");
			client.SendMessage("ServiceConnectionResolutionFailed", "True");
			Assert.True(platform.ManuallyDeclinedService());
			client.SendMessage("ServiceConnectionResolutionFailed", "later");
			Assert.False(platform.ManuallyDeclinedService());
			client.SendMessage("ServiceConnectionFailed", "error");
			Assert.True(platform.ManuallyDeclinedService());
			Assert.Equal(new[] { true, false, false, false }, results);
		}
	}
}
