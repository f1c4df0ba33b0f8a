// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredBool: holds a plain bool and behaves as one.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredBool
	{
		/// <summary>
		/// Stored plainly; the toolkit keeps the value encrypted with a key in memory.
		/// </summary>
		private bool m_value;

		private ObscuredBool(bool value)
		{
			m_value = value;
		}

		public static implicit operator ObscuredBool(bool value)
		{
			return new ObscuredBool(value);
		}

		public static implicit operator bool(ObscuredBool value)
		{
			return value.m_value;
		}

		public bool Equals(bool other)
		{
			return m_value.Equals(other);
		}

		public override bool Equals(object obj)
		{
			if (obj is ObscuredBool)
				return m_value.Equals(((ObscuredBool)obj).m_value);
			return m_value.Equals(obj);
		}

		public override int GetHashCode()
		{
			return m_value.GetHashCode();
		}

		public override string ToString()
		{
			return m_value.ToString();
		}
	}
}
