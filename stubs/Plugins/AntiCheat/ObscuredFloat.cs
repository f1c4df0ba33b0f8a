// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredFloat: holds a plain float and behaves as one.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredFloat
	{
		/// <summary>
		/// Stored plainly; the toolkit keeps the value encrypted with a key in memory.
		/// </summary>
		private float m_value;

		private ObscuredFloat(float value)
		{
			m_value = value;
		}

		public static implicit operator ObscuredFloat(float value)
		{
			return new ObscuredFloat(value);
		}

		public static implicit operator float(ObscuredFloat value)
		{
			return value.m_value;
		}

		public bool Equals(float other)
		{
			return m_value.Equals(other);
		}

		public override bool Equals(object obj)
		{
			if (obj is ObscuredFloat)
				return m_value.Equals(((ObscuredFloat)obj).m_value);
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
