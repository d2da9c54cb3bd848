/*
 * Tests the web layer. The device-info start must send a DynamoDB item through the HTTP proxy and
 * clear its operation on failure. The raw request class is checked against a local HttpListener.
 * The JSON encoder's escaping and the signing-key derivation are checked against fixed strings.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using ZHTTPRequest;

namespace Tests.Services
{
	public class WebTests
	{
		[Fact]
		public void DeviceInfoStartPutsItemThroughProxy()
		{
			// Port 0 lets the OS pick a free loopback port. The default proxy points there, so the
			// outgoing HTTPS request arrives as a CONNECT line that can be read and refused.
			TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
			proxy.Start();
			IWebProxy saved = HttpClient.DefaultProxy;
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
			try
			{
				EngineHost.Boot();
				new GameObject("g").AddComponent<Game>();
				ZDeviceInfo info = new GameObject("d").AddComponent<ZDeviceInfo>();
				info.Region = "eu-west-1";
				info.Table = "Devices";
				EngineHost.Frame(0.1f);
				// The in-flight operation is read from a private static field, which is cleared
				// once the request ends.
				FieldInfo f = typeof(ZDynamoDB).GetField("ms_oOperation", BindingFlags.NonPublic | BindingFlags.Static);
				ZDynamoOperation op = (ZDynamoOperation)f.GetValue(null);

				// The timeout is in microseconds, so this waits up to ten seconds for the
				// connection.
				Assert.True(proxy.Server.Poll(10000000, SelectMode.SelectRead));
				using (TcpClient c = proxy.AcceptTcpClient())
				{
					string line = new StreamReader(c.GetStream()).ReadLine();
					Assert.StartsWith("CONNECT dynamodb.eu-west-1.amazonaws.com:443 ", line);
					// Answering the CONNECT with 502 makes the request fail without reaching the
					// service.
					c.GetStream().Write(Encoding.ASCII.GetBytes("HTTP/1.1 502 Bad Gateway\r\nContent-Length: 0\r\n\r\n"));
				}
				// Frames are pumped with short sleeps, up to about five seconds, so the finished
				// request can be processed.
				for (int i = 0; i < 500 && !op.IsDone; i++)
				{
					Thread.Sleep(10);
					EngineHost.Frame(0.01f);
				}
				Assert.True(op.IsDone);
				Assert.Contains("502", op.Error);
				Assert.Null(op.Result);
				Assert.Null(f.GetValue(null));
				EngineHost.Frame(0.01f); // unregistered: Process would throw on the cleared operation
			}
			finally
			{
				HttpClient.DefaultProxy = saved;
				proxy.Stop();
			}
		}

		[Fact]
		public void RequestSendsHeadersAndBodyAndReadsResult()
		{
			// Binding port 0 reveals a free port, which is then released for HttpListener, since
			// that needs a concrete prefix.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
			free.Stop();
			using (HttpListener server = new HttpListener())
			{
				server.Prefixes.Add(url);
				server.Start();
				foreach (int status in new[] { 200, 500 })
				{
					ZRequest r = new ZRequest();
					r.Url = url + "put";
					r.Method = "POST";
					r.AddHeader("x-amz-target", "T.Put");
					r.AddHeader("content-type", "application/x-amz-json-1.0");
					// The server sees the content-type header added earlier, not the type passed
					// to SetData.
					r.SetData(Encoding.UTF8.GetBytes("{\"a\":1}"), "octet-stream");
					r.Send();
					HttpListenerContext ctx = server.GetContext();
					Assert.Equal("POST", ctx.Request.HttpMethod);
					Assert.Equal("T.Put", ctx.Request.Headers["x-amz-target"]);
					Assert.Equal("application/x-amz-json-1.0", ctx.Request.ContentType);
					Assert.Equal("{\"a\":1}", new StreamReader(ctx.Request.InputStream).ReadToEnd());
					ctx.Response.StatusCode = status;
					byte[] body = Encoding.UTF8.GetBytes("done");
					ctx.Response.OutputStream.Write(body, 0, body.Length);
					ctx.Response.Close();
					Assert.True(SpinWait.SpinUntil(() => r.IsDone, 10000));
					Assert.Equal("done", r.Result);
					// The body is read whatever the status. A non-200 status also sets Error to
					// the code and reason.
					Assert.Equal(status == 200 ? null : "500 Internal Server Error", r.Error);
				}
			}
		}

		[Fact]
		public void MiniJsonEncodesNestedValues()
		{
			Hashtable t = new Hashtable { { "a", new ArrayList { 1, 2.5, -3L, true, null, "q\"\\\n\u0001" } } };
			Assert.Equal("{\"a\":[1,2.5,-3,true,null,\"q\\\"\\\\\\n\\u0001\"]}", ZMiniJSON.Encode(t));
		}

		[Fact]
		public void SigningKeyMatchesAwsExample()
		{
			// Composes the key from secret, region, date and service, and compares it with a fixed
			// digest for these inputs.
			byte[] key = ZDynamoDB.ComposeSigningKey("wJalrXUtnFEMI/K7MDENG+bPxRfiCYEXAMPLEKEY", "us-east-1", "20120215", "iam");
			Assert.Equal("f4780e2d9f65fa895f9c67b32ce1baf0b0d8a43505a000a1a9e090d414db404d", Convert.ToHexString(key).ToLowerInvariant());
		}
	}
}
