/*
 * Parses delimited text into a header-to-column map and a list of data rows, then reads typed
 * cells by column name and row number. Load must run first, and it clears earlier contents, so a
 * loader holds one table at a time. Parse handles quoted cells, including doubled quotes inside
 * them, and separators or newlines inside quotes. ReadValue returns the caller's default for an
 * out-of-range row, an unknown column, a short row, an empty cell or a value that fails to
 * convert.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

public class CSVLoader
{
	private Dictionary<string, int> m_columnDic = new Dictionary<string, int>();
	private List<string[]> m_rowList = new List<string[]>();

	public int Rows
	{
		get { return m_rowList.Count; }
	}

	public bool Load(string data, char separator)
	{
		m_columnDic.Clear();
		m_rowList.Clear();

		if (string.IsNullOrEmpty(data))
			return false;

		List<string[]> lines = Parse(data, separator);
		if (lines.Count == 0)
			return false;

		string[] header = lines[0];
		for (int i = 0; i < header.Length; i++)
		{
			string column = header[i].Trim();
			// Blank header names are skipped, and a repeated name keeps its first column index.
			if (column.Length > 0 && !m_columnDic.ContainsKey(column))
				m_columnDic.Add(column, i);
		}

		for (int i = 1; i < lines.Count; i++)
		{
			// A line that parsed to one blank cell, such as an empty line, is dropped, so row
			// numbers count only non-blank lines.
			if (lines[i].Length == 1 && lines[i][0].Trim().Length == 0)
				continue;
			m_rowList.Add(lines[i]);
		}
		return true;
	}

	public T ReadValue<T>(string column, int row, T defaultValue)
	{
		int index;
		if (row < 0 || row >= m_rowList.Count || !m_columnDic.TryGetValue(column, out index))
			return defaultValue;

		string[] cells = m_rowList[row];
		if (index >= cells.Length)
			return defaultValue;

		string cell = cells[index].Trim();
		if (cell.Length == 0)
			return defaultValue;

		Type type = typeof(T);
		try
		{
			if (type.IsEnum)
				return (T)Enum.Parse(type, cell, true);

			// Booleans accept numbers, where 0 is false and anything else true, as well as
			// true/false text.
			if (type == typeof(bool))
			{
				int number;
				if (int.TryParse(cell, out number))
					return (T)(object)(number != 0);
				return (T)(object)bool.Parse(cell);
			}

			return (T)Convert.ChangeType(cell, type, CultureInfo.InvariantCulture);
		}
		catch (Exception)
		{
			Debuger.LogError(Util.CombineString("CSVLoader invalid value : ", column, "[", row.ToString(), "] = ", cell));
			return defaultValue;
		}
	}

	private static List<string[]> Parse(string data, char separator)
	{
		List<string[]> lines = new List<string[]>();
		List<string> cells = new List<string>();
		StringBuilder cell = new StringBuilder();
		bool inQuotes = false;

		for (int i = 0; i < data.Length; i++)
		{
			char c = data[i];
			if (inQuotes)
			{
				if (c == '"')
				{
					if (i + 1 < data.Length && data[i + 1] == '"')
					{
						cell.Append('"');
						i++;
					}
					else
					{
						inQuotes = false;
					}
				}
				else
				{
					cell.Append(c);
				}
			}
			else if (c == '"')
			{
				inQuotes = true;
			}
			else if (c == separator)
			{
				cells.Add(cell.ToString());
				cell.Length = 0;
			}
			else if (c == '\n' || c == '\r')
			{
				// A \r\n pair ends one line, not two.
				if (c == '\r' && i + 1 < data.Length && data[i + 1] == '\n')
					i++;
				cells.Add(cell.ToString());
				cell.Length = 0;
				lines.Add(cells.ToArray());
				cells.Clear();
			}
			else
			{
				cell.Append(c);
			}
		}

		// Flushes a last line that has no trailing newline. Input ending in a newline adds nothing
		// more here.
		if (cell.Length > 0 || cells.Count > 0)
		{
			cells.Add(cell.ToString());
			lines.Add(cells.ToArray());
		}
		return lines;
	}
}
