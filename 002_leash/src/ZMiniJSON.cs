/*
 * Turns a tree of dictionaries, lists, strings, numbers, booleans and nulls into JSON text.
 * EncodeValue recurses through the tree and appends everything to the one StringBuilder that
 * Encode creates and then returns as a string. Each value is matched against a fixed order of type
 * checks. Every string, every key and every fallback value passes through EncodeString for quoting
 * and escaping.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

/// <summary>
/// Writes JSON text. Dictionaries become objects (keys as text), lists become arrays, numbers use
/// the invariant culture, and anything else is written as its ToString() text.
/// </summary>
public static class ZMiniJSON
{
	public static string Encode( object oValue )
	{
		StringBuilder oSB = new StringBuilder();
		EncodeValue(oValue, oSB);
		return oSB.ToString();
	}

	static void EncodeValue( object oValue, StringBuilder oSB )
	{
		if( oValue == null )
		{
			oSB.Append("null");
		}
		else if( oValue is string )
		{
			EncodeString((string)oValue, oSB);
		}
		else if( oValue is bool )
		{
			oSB.Append((bool)oValue ? "true" : "false");
		}
		else if( oValue is IDictionary )
		{
			oSB.Append('{');
			// The flag puts a comma before every entry but the first, so an empty dictionary gives
			// {} and one entry gives no comma.
			bool bFirst = true;
			// Every key goes through ToString and is then quoted, so an integer key 5 is written
			// as "5".
			foreach( DictionaryEntry oPair in (IDictionary)oValue )
			{
				if( !bFirst )
				{
					oSB.Append(',');
				}
				bFirst = false;
				EncodeString(oPair.Key.ToString(), oSB);
				oSB.Append(':');
				EncodeValue(oPair.Value, oSB);
			}
			oSB.Append('}');
		}
		else if( oValue is IList )
		{
			oSB.Append('[');
			bool bFirst = true;
			// This check runs only after the IDictionary check, so a type that is both a
			// dictionary and a list is written as an object.
			foreach( object oItem in (IList)oValue )
			{
				if( !bFirst )
				{
					oSB.Append(',');
				}
				bFirst = false;
				EncodeValue(oItem, oSB);
			}
			oSB.Append(']');
		}
		else if( oValue is float )
		{
			// The "R" round-trip format gives text that parses back to the same value, and the
			// invariant culture always uses '.' as the decimal point.
			oSB.Append(((float)oValue).ToString("R", CultureInfo.InvariantCulture));
		}
		else if( oValue is double )
		{
			oSB.Append(((double)oValue).ToString("R", CultureInfo.InvariantCulture));
		}
		else if( oValue is sbyte || oValue is byte || oValue is short || oValue is ushort || oValue is int
			|| oValue is uint || oValue is long || oValue is ulong || oValue is decimal )
		{
			oSB.Append(Convert.ToString(oValue, CultureInfo.InvariantCulture));
		}
		else
		{
			// Enums, chars and any other type end up here and are written as their quoted ToString
			// text, so an enum value becomes its name as a string.
			EncodeString(oValue.ToString(), oSB);
		}
	}

	/// <summary>
	/// Escapes quote, backslash and control characters; other characters are written as they are.
	/// </summary>
	static void EncodeString( string sValue, StringBuilder oSB )
	{
		oSB.Append('"');
		foreach( char c in sValue )
		{
			switch( c )
			{
				case '"': oSB.Append("\\\""); break;
				case '\\': oSB.Append("\\\\"); break;
				case '\b': oSB.Append("\\b"); break;
				case '\f': oSB.Append("\\f"); break;
				case '\n': oSB.Append("\\n"); break;
				case '\r': oSB.Append("\\r"); break;
				case '\t': oSB.Append("\\t"); break;
				default:
					if( c < ' ' )
					{
						oSB.Append("\\u");
						oSB.Append(((int)c).ToString("x4"));
					}
					else
					{
						oSB.Append(c);
					}
					break;
			}
		}
		oSB.Append('"');
	}
}
