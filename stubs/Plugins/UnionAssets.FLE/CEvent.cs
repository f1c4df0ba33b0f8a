// Stand-in for Stan's Assets FLE CEvent: the event a dispatcher hands to its listeners, carrying the dispatched data.
namespace UnionAssets.FLE
{
	public class CEvent
	{
		internal CEvent(object data)
		{
			this.data = data;
		}

		public object data { get; private set; }
	}
}
