// Stand-in for SerializableCollections.SerializableDictionary (neuecc): a Dictionary that Unity could serialize; here a plain Dictionary.
using System;
using System.Collections.Generic;

namespace SerializableCollections
{
	[Serializable]
	public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
	{
	}
}
