// Stands in for the Unity engine (UnityEngine.Random): pseudo-random numbers.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random();


		public static float value { get { return (float)generator.NextDouble(); } }

		public static float Range(float min, float max)
		{
			// Unlike Unity's float Range, which can return max, this never returns max.
			return min + (float)generator.NextDouble() * (max - min);
		}

		public static int Range(int min, int max)
		{
			if (max <= min) return min;
			return generator.Next(min, max);
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				double angle = generator.NextDouble() * System.Math.PI * 2.0;
				double radius = System.Math.Sqrt(generator.NextDouble());
				return new Vector2((float)(System.Math.Cos(angle) * radius), (float)(System.Math.Sin(angle) * radius));
			}
		}
	}
}
