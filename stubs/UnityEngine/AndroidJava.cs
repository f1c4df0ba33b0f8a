// Stands in for the Unity engine (AndroidJavaObject, AndroidJavaClass): there is no Java VM off Android, so every call fails as it does in Unity on other platforms.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected string m_ClassName;

		public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }

		static Exception Unsupported() { return new UnityException("AndroidJavaObject is not supported on " + Application.platform); }

		public T Call<T>(string methodName, params object[] args) { throw Unsupported(); }
		public void Call(string methodName, params object[] args) { throw Unsupported(); }
		public T Get<T>(string fieldName) { throw Unsupported(); }
		public T GetStatic<T>(string fieldName) { throw Unsupported(); }

		/// <summary>
		/// Empty here; Unity's Dispose frees the Java reference.
		/// </summary>
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
