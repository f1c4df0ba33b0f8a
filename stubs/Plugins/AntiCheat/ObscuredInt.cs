// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredInt: holds a plain int and behaves as one.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		/// <summary>
		/// Stored plainly; the toolkit keeps the value encrypted with a key in memory.
		/// </summary>
		private int m_value;

		private ObscuredInt(int value)
		{
			m_value = value;
		}

		public static implicit operator ObscuredInt(int value)
		{
			return new ObscuredInt(value);
		}

		public static implicit operator int(ObscuredInt value)
		{
			return value.m_value;
		}

		public bool Equals(int other)
		{
			return m_value.Equals(other);
		}

		public override bool Equals(object obj)
		{
			if (obj is ObscuredInt)
				return m_value.Equals(((ObscuredInt)obj).m_value);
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
