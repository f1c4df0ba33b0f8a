/*
 * Holds an untyped key and values object for event data.
 */
namespace UnionAssets.FLE {
	public class ExEventData {
		public object key;
		public object values;
	}
}
