// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredDouble: holds a plain double and behaves as one.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredDouble
	{
		/// <summary>
		/// Stored plainly; the toolkit keeps the value encrypted with a key in memory.
		/// </summary>
		private double m_value;

		private ObscuredDouble(double value)
		{
			m_value = value;
		}

		public static implicit operator ObscuredDouble(double value)
		{
			return new ObscuredDouble(value);
		}

		public static implicit operator double(ObscuredDouble value)
		{
			return value.m_value;
		}

		public bool Equals(double other)
		{
			return m_value.Equals(other);
		}

		public override bool Equals(object obj)
		{
			if (obj is ObscuredDouble)
				return m_value.Equals(((ObscuredDouble)obj).m_value);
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

		public string ToString(string format)
		{
			return m_value.ToString(format);
		}
	}
}
