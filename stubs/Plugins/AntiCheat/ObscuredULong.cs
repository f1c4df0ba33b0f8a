// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredULong: holds a plain ulong and behaves as one.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredULong
	{
		/// <summary>
		/// Stored plainly; the toolkit keeps the value encrypted with a key in memory.
		/// </summary>
		private ulong m_value;

		private ObscuredULong(ulong value)
		{
			m_value = value;
		}

		public static implicit operator ObscuredULong(ulong value)
		{
			return new ObscuredULong(value);
		}

		public static implicit operator ulong(ObscuredULong value)
		{
			return value.m_value;
		}

		public bool Equals(ulong other)
		{
			return m_value.Equals(other);
		}

		public override bool Equals(object obj)
		{
			if (obj is ObscuredULong)
				return m_value.Equals(((ObscuredULong)obj).m_value);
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
