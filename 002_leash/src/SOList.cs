using System.Collections.Specialized;

/// <summary>
/// The named values of one analytics event, kept in the order added.
/// </summary>
public class SOList
{
	OrderedDictionary m_oValues = new OrderedDictionary();

	public void Add( string sKey, string sValue )
	{
		m_oValues[sKey] = sValue;
	}

	public void Add( string sKey, bool bValue )
	{
		m_oValues[sKey] = bValue;
	}

	/// <summary>
	/// The values as a JSON object.
	/// </summary>
	public override string ToString()
	{
		return ZMiniJSON.Encode(m_oValues);
	}
}
