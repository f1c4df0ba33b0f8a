// Stands in for the Unity engine (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): the scripts import these namespaces but use none of their types.
namespace UnityEngine.UI
{
	static class NamespaceMarker
	{
	}
}

namespace UnityEngine.Events
{
	static class NamespaceMarker
	{
	}
}

namespace UnityEngine.EventSystems
{
	static class NamespaceMarker
	{
	}
}
