/*
 * Abstract, Unity-serializable base tuples of two, three and four items. Each keeps its items in
 * private SerializeField fields so Unity can store them, and exposes them through read-only ItemN
 * properties. Equality and hashing cover all items and use each type's default comparer. A
 * subclass is needed to use them, because the classes are abstract.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SerializableCollections;

namespace SerializableCollections
{
	[Serializable]
	public abstract class SerializableTuple<T1, T2> : IEquatable<SerializableTuple<T1, T2>>
	{
		[SerializeField]
		private T1 item1;
		[SerializeField]
		private T2 item2;


		/// <summary>
		/// Leaves both items at their type defaults, such as 0 or null.
		/// </summary>
		public SerializableTuple()
		{
		}

		public SerializableTuple(T1 item1, T2 item2)
		{
			this.item1 = item1;
			this.item2 = item2;
		}

		public T1 Item1 { get { return item1; } }
		public T2 Item2 { get { return item2; } }


		/// <summary>
		/// Compares item by item with EqualityComparer&lt;T&gt;.Default, so two null items count as
		/// equal and any Equals override on the item types is used.
		/// </summary>
		public bool Equals(SerializableTuple<T1, T2> other)
		{
			return EqualityComparer<T1>.Default.Equals(item1, other.item1)
				&& EqualityComparer<T2>.Default.Equals(item2, other.item2);
		}

		public override int GetHashCode()
		{
			// Lets the shift and add wrap around on overflow instead of throwing.
			unchecked
			{
				var hash = EqualityComparer<T1>.Default.GetHashCode(item1);

				// Because + binds tighter than ^, this is ((hash << 5) + hash) ^ h2, that is hash
				// * 33 XOR h2. With hash 1 and h2 3 it gives 33 ^ 3 = 34, so swapping the two
				// items generally changes the result.
				hash = (hash << 5) + hash ^ EqualityComparer<T2>.Default.GetHashCode(item2);

				return hash;
			}
		}

		/// <summary>
		/// Null items format as empty text, giving "(, x)".
		/// </summary>
		public override string ToString()
		{
			return string.Format("({0}, {1})", item1, item2);
		}
	}

 
	[Serializable]
	public abstract class SerializableTuple<T1, T2, T3> : IEquatable<SerializableTuple<T1, T2, T3>>
	{
		[SerializeField]
		private T1 item1;
		[SerializeField]
		private T2 item2;
		[SerializeField]
		private T3 item3;


		public SerializableTuple()
		{
		}

		public SerializableTuple(T1 item1, T2 item2, T3 item3)
		{
			this.item1 = item1;
			this.item2 = item2;
			this.item3 = item3;
		}


		public T1 Item1 { get { return item1; } }
		public T2 Item2 { get { return item2; } }
		public T3 Item3 { get { return item3; } }


		public bool Equals(SerializableTuple<T1, T2, T3> other)
		{
			return EqualityComparer<T1>.Default.Equals(item1, other.item1)
				&& EqualityComparer<T2>.Default.Equals(item2, other.item2)
				&& EqualityComparer<T3>.Default.Equals(item3, other.item3);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				var hash = EqualityComparer<T1>.Default.GetHashCode(item1);

				// Applies the same ×33-then-XOR step as the pair version once per further item, in
				// order.
				hash = (hash << 5) + hash ^ EqualityComparer<T2>.Default.GetHashCode(item2);
				hash = (hash << 5) + hash ^ EqualityComparer<T3>.Default.GetHashCode(item3);


				return hash;
			}
		}

		public override string ToString()
		{
			return string.Format("({0}, {1}, {2})", item1, item2, item3);
		}
	}

	[Serializable]
	public abstract class SerializableTuple<T1, T2, T3, T4> : IEquatable<SerializableTuple<T1, T2, T3, T4>>
	{
		[SerializeField]
		private T1 item1;
		[SerializeField]
		private T2 item2;
		[SerializeField]
		private T3 item3;
		[SerializeField]
		private T4 item4;


		public SerializableTuple()
		{
		}

		public SerializableTuple(T1 item1, T2 item2, T3 item3, T4 item4)
		{
			this.item1 = item1;
			this.item2 = item2;
			this.item3 = item3;
			this.item4 = item4;
		}


		public T1 Item1 { get { return item1; } }
		public T2 Item2 { get { return item2; } }
		public T3 Item3 { get { return item3; } }
		public T4 Item4 { get { return item4; } }


		public bool Equals(SerializableTuple<T1, T2, T3, T4> other)
		{
			return EqualityComparer<T1>.Default.Equals(item1, other.item1)
				&& EqualityComparer<T2>.Default.Equals(item2, other.item2)
				&& EqualityComparer<T3>.Default.Equals(item3, other.item3)
				&& EqualityComparer<T4>.Default.Equals(item4, other.item4);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				var hash = EqualityComparer<T1>.Default.GetHashCode(item1);

				hash = (hash << 5) + hash ^ EqualityComparer<T2>.Default.GetHashCode(item2);
				// Four items are hashed as two pairs, (1,2) and (3,4), each with the ×33 XOR step,
				// and the two pair results are then combined with the same step.
				var hash2 = EqualityComparer<T3>.Default.GetHashCode(item3);
				hash2 = (hash2 << 5) + hash2 ^ EqualityComparer<T4>.Default.GetHashCode(item4);

				hash = (hash << 5) + hash ^ hash2;

				return hash;
			}
		}

		public override string ToString()
		{
			return string.Format("({0}, {1}, {2}, {3})", item1, item2, item3, item4);
		}
	}
}
