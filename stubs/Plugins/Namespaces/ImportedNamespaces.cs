// Stand-in for the namespaces of LitJson, Spine, DarkTonic.MasterAudio, TouchScript.Gestures, com.ootii.Messages and ProCamera2D: the client imports them but uses none of their types; each holds one internal type only so that the namespace exists in the assembly.
namespace LitJson
{
	internal static class ImportedNamespace
	{
	}
}

namespace Spine
{
	internal static class ImportedNamespace
	{
	}
}

namespace DarkTonic.MasterAudio
{
	internal static class ImportedNamespace
	{
	}
}

namespace TouchScript.Gestures
{
	internal static class ImportedNamespace
	{
	}
}

namespace com.ootii.Messages
{
	internal static class ImportedNamespace
	{
	}
}

namespace Com.LuisPedroFonseca.ProCamera2D
{
	internal static class ImportedNamespace
	{
	}
}
