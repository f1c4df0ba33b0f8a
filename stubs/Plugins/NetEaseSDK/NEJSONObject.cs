// Stand-in for the NetEase SDK's NEJSONObject: a JSON object read with get, filled with put and written with toString.
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json.Nodes;

public class NEJSONObject
{
	private readonly JsonObject m_object;

	public NEJSONObject()
	{
		m_object = new JsonObject();
	}

	public NEJSONObject(string json)
	{
		m_object = JsonNode.Parse(json).AsObject();
	}

	private NEJSONObject(JsonObject obj)
	{
		m_object = obj;
	}

	public object get(string key)
	{
		JsonNode node;
		return m_object.TryGetPropertyValue(key, out node) ? ToValue(node) : null;
	}

	public void put(string key, object value)
	{
		m_object[key] = ToNode(value);
	}

	public string toString()
	{
		return m_object.ToJsonString();
	}

	private static object ToValue(JsonNode node)
	{
		if (node == null)
			return null;
		if (node is JsonObject)
			return new NEJSONObject(node.AsObject());
		if (node is JsonArray)
		{
			List<object> items = new List<object>();
			foreach (JsonNode item in node.AsArray())
				items.Add(ToValue(item));
			return items.ToArray();
		}
		JsonValue value = node.AsValue();
		string text;
		bool flag;
		long integer;
		if (value.TryGetValue(out text))
			return text;
		if (value.TryGetValue(out flag))
			return flag;
		if (value.TryGetValue(out integer))
			return integer;
		return value.GetValue<double>();
	}

	private static JsonNode ToNode(object value)
	{
		if (value == null)
			return null;
		if (value is NEJSONObject)
			return ((NEJSONObject)value).m_object.DeepClone();
		if (value is string)
			return JsonValue.Create((string)value);
		if (value is bool)
			return JsonValue.Create((bool)value);
		if (value is int || value is long)
			return JsonValue.Create(System.Convert.ToInt64(value));
		if (value is float || value is double)
			return JsonValue.Create(System.Convert.ToDouble(value));
		return JsonValue.Create(System.Convert.ToString(value, CultureInfo.InvariantCulture));
	}
}
