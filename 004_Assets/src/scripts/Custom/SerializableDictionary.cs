/*
 * Debugger display helper that wraps any IDictionary and, on each read of Items, copies its pairs
 * into a new array. RootHidden makes the debugger list those pairs directly instead of an Items
 * node.
 */
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using System;
using SerializableCollections;

namespace SerializableCollections
{
	internal sealed class IDictionaryDebugView<K, V>
	{
		readonly IDictionary<K, V> _dict;

		public IDictionaryDebugView(IDictionary<K, V> dictionary)
		{
			if (dictionary == null)
				throw new ArgumentNullException("dictionary");

			_dict = dictionary;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		public KeyValuePair<K, V>[] Items
		{
			get
			{
				var items = new KeyValuePair<K, V>[_dict.Count];
				_dict.CopyTo(items, 0);
				return items;
			}
		}
	}
}
