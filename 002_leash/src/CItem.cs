/*
 * Builds one record of attributes, each stored as a one-entry table tagged "S" for string or "N"
 * for number, and concatenates every key and value so GetHT can add a "specHash" attribute hashed
 * from that text.
 */
using System.Text;
using System.Collections;

public class CItem
{	
	Hashtable m_oData = new Hashtable();
	StringBuilder m_oSB = new StringBuilder();

	public void Add( string sKey, string sValue )
	{
		Hashtable oStrValue = new Hashtable();
		oStrValue.Add("S", sValue);
		m_oData.Add(sKey, oStrValue);

		m_oSB.Append(sKey);
		m_oSB.Append(sValue);
	}
	
	public void Add( string sKey, int nValue )
	{
		string sStrValue = nValue.ToString();
		Hashtable oStrValue = new Hashtable();
		oStrValue.Add("N", sStrValue);
		m_oData.Add(sKey, oStrValue);
		
		m_oSB.Append(sKey);
		m_oSB.Append(sStrValue);
	}

	public Hashtable GetHT()
	{
		string sSpecHash = m_oSB.ToString();
		uint nSpecHash = (uint)sSpecHash.GetHashCode();

		Hashtable oSpecHash = new Hashtable();
		// Eight lowercase hex digits, e.g. a hash of 255 gives "000000ff".
		string sValue = nSpecHash.ToString("x8");
		oSpecHash.Add("S", sValue);
		m_oData.Add("specHash", oSpecHash);

		return m_oData;
	}
}
