// Stand-in for Procurios.Public.JSON (Procurios JSON parser): JsonDecode, handed on to System.Text.Json.
using System.Collections;
using System.Text.Json;

namespace Procurios.Public
{
	/// <summary>
	/// Decodes JSON text into Hashtable (objects), ArrayList (arrays), string, double (numbers),
	/// bool and null. Text that is not JSON gives null.
	/// </summary>
	public class JSON
	{
		public static object JsonDecode(string json)
		{
			if (json == null)
				return null;
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(json))
				{
					return Convert(doc.RootElement);
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}

		static object Convert(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					Hashtable table = new Hashtable();
					foreach (JsonProperty p in e.EnumerateObject())
						table[p.Name] = Convert(p.Value);
					return table;
				case JsonValueKind.Array:
					ArrayList list = new ArrayList();
					foreach (JsonElement item in e.EnumerateArray())
						list.Add(Convert(item));
					return list;
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					return e.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}
