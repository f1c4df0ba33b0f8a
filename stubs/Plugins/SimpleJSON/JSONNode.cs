// Stand-in for SimpleJSON's JSONNode: a parsed JSON value read by key, as text, int or bool.
using System.Globalization;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
	public class JSONNode
	{
		private readonly JsonNode m_node;

		private JSONNode(JsonNode node)
		{
			m_node = node;
		}

		public static JSONNode Parse(string json)
		{
			return new JSONNode(JsonNode.Parse(json));
		}

		public JSONNode this[string key]
		{
			get
			{
				JsonObject obj = m_node as JsonObject;
				return new JSONNode(obj != null ? obj[key] : null);
			}
		}

		private string Value
		{
			get
			{
				if (m_node == null)
					return null;
				JsonValue value = m_node as JsonValue;
				string text;
				if (value != null && value.TryGetValue(out text))
					return text;
				return m_node.ToJsonString();
			}
		}

		/// <summary>
		/// A value such as 3.7 gives 0 here, unlike SimpleJSON, which parses a double and truncates
		/// it to 3.
		/// </summary>
		public int AsInt
		{
			get
			{
				int result;
				int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
				return result;
			}
		}

		public bool AsBool
		{
			get
			{
				bool result;
				if (bool.TryParse(Value, out result))
					return result;
				return AsInt != 0;
			}
		}

		public static implicit operator string(JSONNode node)
		{
			return node == null ? null : node.Value;
		}

		public override string ToString()
		{
			return m_node == null ? string.Empty : m_node.ToJsonString();
		}
	}
}
