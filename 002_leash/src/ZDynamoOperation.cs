/*
 * Wraps one HTTP request: Execute copies the URL, Method, string headers and body into a ZRequest
 * and sends it, and Process, polled by ZDynamoDB until it returns true, records the outcome once
 * the request finishes.
 */
using System.Collections;
using ZHTTPRequest;

public class ZDynamoOperation
{
	ZRequest m_oRequest = new ZRequest();

	public string Method { get; set; }
	public bool IsDone { get; private set; }
	public string Error { get; internal set; }
	public string Result { get; private set; }

	public void Execute( string sUrl, Hashtable oHeaders, byte[] aBytes )
	{
		m_oRequest.Url = sUrl;
		m_oRequest.Method = Method;
		foreach( DictionaryEntry oPair in oHeaders )
		{
			m_oRequest.AddHeader((string)oPair.Key,(string)oPair.Value);
		}
		m_oRequest.SetData(aBytes,"octet-stream");
		m_oRequest.Send();
	}

	internal bool Process()
	{
		if( m_oRequest.IsDone )
		{
			IsDone = true;
			Error = m_oRequest.Error;
			// Result stays null when the request reports an error.
			if( Error == null )
			{
				Result = m_oRequest.Result;
			}
			return true;
		}
		return false;
	}
}
