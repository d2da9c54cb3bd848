/*
 * Tests platform-facing wrappers. The advertising-id client must answer every waiting callback and
 * start quietly without Play Services. Facebook SDK results must be classified as succeeded,
 * cancelled or error, and the plugin singleton must be absent off-device. Capture is also used by
 * SocialTests to read what code writes to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Facebook.Unity;
using UnityEngine;
using Xunit;
using Info = ZGooglePlayAdvertisingIdClient.Info;

namespace Tests.Services
{
	public class PlatformTests
	{
		/// <summary>
		/// A minimal IResult carrying only an error and raw text, so each case controls exactly
		/// what FacebookResponse parses.
		/// </summary>
		class Result : IResult
		{
			public string Error { get; set; }
			public string RawResult { get; set; }
		}

		/// <summary>
		/// Both streams go to one writer, so standard output and error appear in the order written.
		/// The originals are restored even if the action throws.
		/// </summary>
		internal static string Capture(Action a)
		{
			TextWriter o = Console.Out, e = Console.Error;
			StringWriter w = new StringWriter();
			Console.SetOut(w);
			Console.SetError(w);
			try { a(); } finally { Console.SetOut(o); Console.SetError(e); }
			return w.ToString();
		}

		[Fact]
		public void AdvertisingIdResponseReachesEveryWaitingCallback()
		{
			EngineHost.Boot();
			GameObject go = new GameObject("a");
			go.AddComponent<ZGooglePlayAdvertisingIdClient>();
			// The static callback list is reached by reflection, so two callbacks can be queued
			// without starting a real lookup.
			var waiting = (List<ZGooglePlayAdvertisingIdClient.GetAdvertisingIdCallback>)typeof(ZGooglePlayAdvertisingIdClient)
				.GetField("ms_oOnGetAdvertisingIdCallbacks", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			foreach (string response in new[] { "{\"GooglePlayServicesAvailable\":true,\"AdvertisingId\":\"ad-1\",\"IsLimitAdTrackingEnabled\":true}", "[1]", "{\"error\":\"no\"}" })
			{
				List<Info> got = new List<Info>();
				waiting.Add(got.Add);
				waiting.Add(got.Add);
				// One response must call every queued callback with the same Info and empty the
				// list. Only the object carrying the id yields a valid Info; an array or an error
				// object still answers the callbacks, with an invalid one.
				go.SendMessage("OnGetAdvertisingId", response);
				Assert.Equal(2, got.Count);
				Assert.Same(got[0], got[1]);
				Assert.Empty(waiting);
				Assert.Equal(response.Contains("ad-1"), got[0].IsValid);
				if (got[0].IsValid)
					Assert.True(got[0].AdvertisingId == "ad-1" && got[0].IsLimitAdTrackingEnabled && got[0].IsGooglePlayServicesAvailable);
			}
		}

		[Fact]
		public void AdvertisingIdAwakeSendsNothingWithoutPlayServices()
		{
			EngineHost.Boot();
			string log = Capture(() =>
			{
				GameObject go = new GameObject("a");
				go.AddComponent<ZGooglePlayAdvertisingIdClient>();
				// Adding the component renames its GameObject to the class name.
				Assert.Equal("ZGooglePlayAdvertisingIdClient", go.name);
				// Forty one-second frames give any start-up work time to run, and no line
				// mentioning SysOps may appear.
				for (int i = 0; i < 40; i++)
					EngineHost.Frame(1f);
			});
			Assert.DoesNotContain("SysOps", log);
		}

		[Theory]
		[InlineData(null, null, FacebookResponse.Types.Succeeded)]
		[InlineData("{\"id\":\"1\"}", null, FacebookResponse.Types.Succeeded)]
		[InlineData("{\"cancelled\":false}", null, FacebookResponse.Types.Succeeded)]
		[InlineData("{\"cancelled\":true}", null, FacebookResponse.Types.Cancelled)]
		[InlineData("{\"error_code\":4201}", null, FacebookResponse.Types.Cancelled)]
		[InlineData("{\"error_code\":190}", null, FacebookResponse.Types.Error)]
		[InlineData("{\"error\":{},\"cancelled\":true}", null, FacebookResponse.Types.Error)]
		[InlineData("{\"cancelled\":\"yes\"}", null, FacebookResponse.Types.Error)]
		[InlineData("[1]", null, FacebookResponse.Types.Error)]
		[InlineData("{\"cancelled\":true}", "denied", FacebookResponse.Types.Error)]
		public void FacebookResultTypes(string raw, string error, FacebookResponse.Types type)
		{
			// A missing body or an ordinary object succeeds. cancelled true or error_code 4201
			// means cancelled. Any other error code, an error object, a non-boolean cancelled, a
			// non-object body or a non-null Error is an error that exposes ErrorText.
			FacebookResponse r = new FacebookResponse(new Result { Error = error, RawResult = raw });
			Assert.Equal(type, r.Type);
			Assert.Equal(type == FacebookResponse.Types.Error, r.IsError() && r.ErrorText != null);
			Assert.True(error == null || r.ErrorText == error);
			// A null result is classified as an error.
			Assert.Equal(FacebookResponse.Types.Error, new FacebookResponse((IResult)null).Type);
		}

		[Fact]
		public void ZindagiPluginIsNullWithoutPlatform()
		{
			Assert.Null(ZindagiPlugin.Instance);
		}
	}
}
