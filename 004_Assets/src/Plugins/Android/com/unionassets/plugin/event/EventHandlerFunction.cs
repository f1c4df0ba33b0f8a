/*
 * Declares two callback shapes: one taking nothing, one taking a CEvent.
 */
using UnityEngine;

namespace UnionAssets.FLE {
	public delegate void EventHandlerFunction();
	public delegate void DataEventHandlerFunction(CEvent e);
} 
