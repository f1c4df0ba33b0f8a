/*
 * Debugger display helpers for a dictionary's key and value collections. Each one wraps an
 * ICollection and rejects null when it is built. On every read of Items it copies the current
 * contents into a new array sized by Count, so the debugger always shows the collection as it is
 * at that moment.
 */
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using System;
using SerializableCollections;

namespace SerializableCollections
{

	internal sealed class DictionaryKeyCollectionDebugView<TKey, TValue>
	{
		readonly ICollection<TKey> _collection;

		public DictionaryKeyCollectionDebugView(ICollection<TKey> collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");

			_collection = collection;
		}

		/// <summary>
		/// RootHidden makes the debugger show the array's elements in place of a single Items node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		public TKey[] Items
		{
			get
			{
				var items = new TKey[_collection.Count];
				_collection.CopyTo(items, 0);
				return items;
			}
		}
	}

	internal sealed class DictionaryValueCollectionDebugView<TKey, TValue>
	{
		readonly ICollection<TValue> _collection;

		public DictionaryValueCollectionDebugView(ICollection<TValue> collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");

			_collection = collection;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		public TValue[] Items
		{
			get
			{
				var items = new TValue[_collection.Count];
				_collection.CopyTo(items, 0);
				return items;
			}
		}
	}
}
