// Stands in for the game's servers: the table rows the servers share with the client, read from the TableChunk.json the client ships.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Noblesse.Servers
{
	public sealed class Tables
	{
		private readonly JsonElement m_root;

		public Tables(string path)
		{
			using (JsonDocument document = JsonDocument.Parse(File.ReadAllBytes(path)))
				m_root = document.RootElement.Clone();
		}

		public static Tables Shipped()
		{
			return new Tables(Path.Combine(AppContext.BaseDirectory, "TableChunk.json"));
		}

		// the rows of a table: a dictionary's values or a list's items ("ShopDic", "RewardList")
		public IEnumerable<JsonElement> Rows(string table)
		{
			JsonElement rows;
			if (!m_root.TryGetProperty(table, out rows))
				yield break;
			if (rows.ValueKind == JsonValueKind.Array)
			{
				foreach (JsonElement row in rows.EnumerateArray())
					yield return row;
			}
			else
			{
				foreach (JsonProperty row in rows.EnumerateObject())
					yield return row.Value;
			}
		}

		// a dictionary table's row by its key, or null
		public JsonElement? Row(string table, int key)
		{
			JsonElement rows, row;
			if (m_root.TryGetProperty(table, out rows) && rows.ValueKind == JsonValueKind.Object && rows.TryGetProperty(key.ToString(), out row))
				return row;
			return null;
		}
	}
}
