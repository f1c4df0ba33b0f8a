/*
 * Rewrites Korean particle placeholders such as 을(를) into the form that fits the preceding word.
 * Translate copies the text one character at a time, and when FindJosa matches a placeholder at
 * the current position, GetFinalConsonant inspects the already-copied text to choose the form.
 */
using System.Text;

public class JosaTranslator
{
	private static JosaTranslator ms_instance = null;

	private static readonly string[][] m_josaList =
	{
		new string[] { "을(를)", "을", "를" },
		new string[] { "를(을)", "을", "를" },
		new string[] { "이(가)", "이", "가" },
		new string[] { "가(이)", "이", "가" },
		new string[] { "은(는)", "은", "는" },
		new string[] { "는(은)", "은", "는" },
		new string[] { "과(와)", "과", "와" },
		new string[] { "와(과)", "과", "와" },
		new string[] { "으로(로)", "으로", "로" },
		new string[] { "로(으로)", "으로", "로" },
		new string[] { "이나(나)", "이나", "나" },
		new string[] { "이랑(랑)", "이랑", "랑" },
		new string[] { "아(야)", "아", "야" },
		new string[] { "이여(여)", "이여", "여" },
	};

	private const string DIGIT_FINAL = "013678";

	public static JosaTranslator Instance()
	{
		if (ms_instance == null)
			ms_instance = new JosaTranslator();
		return ms_instance;
	}

	public string Translate(string text)
	{
		if (string.IsNullOrEmpty(text))
			return text;

		StringBuilder sb = new StringBuilder(text.Length);
		int index = 0;
		while (index < text.Length)
		{
			string[] josa = FindJosa(text, index);
			if (josa == null)
			{
				sb.Append(text[index]);
				index++;
				continue;
			}

			int finalConsonant = GetFinalConsonant(sb);
			bool isRo = josa[1].Equals("으로");
			// For the 으로 pair, a final ㄹ (index 8) takes 로, as does a word with no final. For
			// example, 물으로(로) becomes 물로, since 물 gives (0xBB3C − 0xAC00) % 28 = 8.
			bool useFirst = isRo ? (finalConsonant > 0 && finalConsonant != 8) : finalConsonant != 0;
			sb.Append(useFirst ? josa[1] : josa[2]);
			index += josa[0].Length;
		}
		return sb.ToString();
	}

	private string[] FindJosa(string text, int index)
	{
		for (int i = 0; i < m_josaList.Length; i++)
		{
			if (string.CompareOrdinal(text, index, m_josaList[i][0], 0, m_josaList[i][0].Length) == 0)
				return m_josaList[i];
		}
		return null;
	}

	private int GetFinalConsonant(StringBuilder sb)
	{
		for (int i = sb.Length - 1; i >= 0; i--)
		{
			char c = sb[i];
			if (c >= 0xAC00 && c <= 0xD7A3)
				return (c - 0xAC00) % 28;

			if (char.IsDigit(c))
				return DIGIT_FINAL.IndexOf(c) >= 0 ? (c == '1' || c == '7' || c == '8' ? 8 : 1) : 0;

			if (char.IsLetter(c))
				return 0;
		}
		return 0;
	}
}
