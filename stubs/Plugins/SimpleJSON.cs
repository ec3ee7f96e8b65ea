// Stand-in for SimpleJSON (Bunny83's single-file JSON parser for Unity), read-only, on System.Text.Json:
// JSON.Parse, a node's string indexer and its conversion to string. A missing key gives null.
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly JsonElement _element;

		internal JSONNode(JsonElement element)
		{
			_element = element;
		}

		/// <summary>
		/// The member of an object node, or null when there is none.
		/// </summary>
		public JSONNode this[string key]
		{
			get
			{
				JsonElement member;
				if (_element.ValueKind == JsonValueKind.Object && _element.TryGetProperty(key, out member))
					return new JSONNode(member);
				// A real null, unlike SimpleJSON's placeholder node, so indexing it further
				// throws.
				return null;
			}
		}

		/// <summary>
		/// A string's text, a number's or literal's JSON text, null for a missing node or JSON null.
		/// </summary>
		public static implicit operator string(JSONNode node)
		{
			if (node == null || node._element.ValueKind == JsonValueKind.Null) return null;
			if (node._element.ValueKind == JsonValueKind.String) return node._element.GetString();
			return node._element.GetRawText();
		}
	}

	public static class JSON
	{
		public static JSONNode Parse(string json)
		{
			using (JsonDocument document = JsonDocument.Parse(json))
				return new JSONNode(document.RootElement.Clone());
		}
	}
}
