// Stand-in for the MiniJSON plug-in (MiniJSON.Json), handing the JSON work to System.Text.Json.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.Json;

namespace MiniJSON
{
	public static class Json
	{
		/// <summary>
		/// A null string throws ArgumentNullException in this stub, since only JsonException is
		/// caught, unlike MiniJSON, which returns null for null input.
		/// </summary>
		public static object Deserialize(string json)
		{
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(json))
				{
					return Read(doc.RootElement);
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}

		private static object Read(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					Hashtable table = new Hashtable();
					foreach (JsonProperty p in e.EnumerateObject())
					{
						table[p.Name] = Read(p.Value);
					}
					return table;
				case JsonValueKind.Array:
					ArrayList list = new ArrayList();
					foreach (JsonElement item in e.EnumerateArray())
					{
						list.Add(Read(item));
					}
					return list;
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					// Integers that fit in 32 bits come back as int in this stub, while MiniJSON
					// returns long for any number without a decimal point.
					if (e.TryGetInt32(out int i))
					{
						return i;
					}
					if (e.TryGetInt64(out long l))
					{
						return l;
					}
					return e.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}

		public static string Serialize(object obj)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				using (Utf8JsonWriter writer = new Utf8JsonWriter(stream))
				{
					Write(writer, obj);
				}
				return Encoding.UTF8.GetString(stream.ToArray());
			}
		}

		private static void Write(Utf8JsonWriter writer, object obj)
		{
			switch (obj)
			{
				case null:
					writer.WriteNullValue();
					break;
				case string s:
					writer.WriteStringValue(s);
					break;
				case bool b:
					writer.WriteBooleanValue(b);
					break;
				case IDictionary dict:
					writer.WriteStartObject();
					foreach (DictionaryEntry entry in dict)
					{
						writer.WritePropertyName(entry.Key.ToString());
						Write(writer, entry.Value);
					}
					writer.WriteEndObject();
					break;
				case IList list:
					writer.WriteStartArray();
					foreach (object item in list)
					{
						Write(writer, item);
					}
					writer.WriteEndArray();
					break;
				case float f:
					writer.WriteNumberValue(f);
					break;
				case double d:
					writer.WriteNumberValue(d);
					break;
				case IConvertible n:
					writer.WriteNumberValue(n.ToDecimal(null));
					break;
				default:
					writer.WriteStringValue(obj.ToString());
					break;
			}
		}
	}
}
