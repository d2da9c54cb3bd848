using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZHTTPRequest
{
	/// <summary>
	/// One HTTP request, sent in the background with a default HttpClient, so the standard proxy
	/// settings apply. Poll IsDone; then Error is null on success and Result holds the response text.
	/// </summary>
	public class ZRequest
	{
		List<KeyValuePair<string, string>> m_oHeaders = new List<KeyValuePair<string, string>>();
		byte[] m_aData = null;
		string m_sContentType = null;
		volatile bool m_bDone = false;

		public string Url { get; set; }

		/// <summary>
		/// GET unless set.
		/// </summary>
		public string Method { get; set; }

		public bool IsDone { get { return m_bDone; } }

		/// <summary>
		/// The failure text: the exception message when nothing came back, or the status code and
		/// reason when the server answered with a status outside 2xx.
		/// </summary>
		public string Error { get; private set; }

		/// <summary>
		/// The response body as text, also kept when the status is an error.
		/// </summary>
		public string Result { get; private set; }

		public ZRequest()
		{
			Method = "GET";
		}

		/// <summary>
		/// Sent as given. Content headers (content-type, content-length) go on the body.
		/// </summary>
		public void AddHeader( string sName, string sValue )
		{
			m_oHeaders.Add(new KeyValuePair<string, string>(sName, sValue));
		}

		/// <summary>
		/// The body. The content type is used only when no content-type header was added.
		/// </summary>
		public void SetData( byte[] aData, string sContentType )
		{
			m_aData = aData;
			m_sContentType = sContentType;
		}

		public void Send()
		{
			HttpRequestMessage oMessage = new HttpRequestMessage(new HttpMethod(Method), Url);
			if( m_aData != null )
			{
				oMessage.Content = new ByteArrayContent(m_aData);
			}
			foreach( KeyValuePair<string, string> oHeader in m_oHeaders )
			{
				if( !oMessage.Headers.TryAddWithoutValidation(oHeader.Key, oHeader.Value) && oMessage.Content != null )
				{
					oMessage.Content.Headers.TryAddWithoutValidation(oHeader.Key, oHeader.Value);
				}
			}
			if( oMessage.Content != null && m_sContentType != null && !oMessage.Content.Headers.Contains("Content-Type") )
			{
				oMessage.Content.Headers.TryAddWithoutValidation("Content-Type", m_sContentType);
			}
			Task.Run(() => Run(oMessage));
		}

		async Task Run( HttpRequestMessage oMessage )
		{
			try
			{
				using( HttpClient oClient = new HttpClient() )
				using( HttpResponseMessage oResponse = await oClient.SendAsync(oMessage) )
				{
					Result = await oResponse.Content.ReadAsStringAsync();
					if( !oResponse.IsSuccessStatusCode )
					{
						Error = (int)oResponse.StatusCode + " " + oResponse.ReasonPhrase;
					}
				}
			}
			catch( Exception e )
			{
				Error = e.Message;
			}
			finally
			{
				oMessage.Dispose();
				m_bDone = true;
			}
		}
	}
}
