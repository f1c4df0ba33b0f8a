// Stands in for NGUI (EventDelegate): a method of a script, named by a string, called by reflection with its parameters.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

/// <summary>
/// Calls a method of a MonoBehaviour, found by name through reflection over its type and base
/// types, passing each Parameter's value: either one set directly or a field or property read from
/// an object, with a GameObject and a Component converted to each other where the parameter type
/// asks for it.
/// </summary>
[System.Serializable]
public class EventDelegate
{
	[System.Serializable]
	public class Parameter
	{
		public Object obj;
		public string field;

		object mValue;
		bool mValueSet;

		public Parameter()
		{
		}

		public Parameter(Object obj, string field)
		{
			this.obj = obj;
			this.field = field;
		}

		public object value
		{
			get
			{
				if (mValueSet)
					return mValue;
				if (obj != null && string.IsNullOrEmpty(this.field) == false)
				{
					const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
					for (System.Type type = obj.GetType(); type != null; type = type.BaseType)
					{
						FieldInfo fieldInfo = type.GetField(this.field, flags | BindingFlags.DeclaredOnly);
						if (fieldInfo != null)
							return fieldInfo.GetValue(obj);
						PropertyInfo propertyInfo = type.GetProperty(this.field, flags | BindingFlags.DeclaredOnly);
						if (propertyInfo != null)
							return propertyInfo.GetValue(obj, null);
					}
					return null;
				}
				return obj;
			}
			set
			{
				mValue = value;
				mValueSet = true;
			}
		}
	}

	MonoBehaviour mTarget;
	string mMethodName;
	MethodInfo mMethod;
	public Parameter[] parameters;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
		Resolve();
		int count = mMethod != null ? mMethod.GetParameters().Length : 0;
		parameters = new Parameter[count];
		for (int i = 0; i < count; i++)
			parameters[i] = new Parameter();
	}

	void Resolve()
	{
		if (mTarget != null && string.IsNullOrEmpty(mMethodName) == false)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (System.Type type = mTarget.GetType(); type != null && mMethod == null; type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(flags))
				{
					if (method.Name == mMethodName && (mMethod == null || System.Array.TrueForAll(method.GetParameters(), p => typeof(Object).IsAssignableFrom(p.ParameterType))))
						mMethod = method;
				}
			}
		}
	}

	bool isValid
	{
		get { return mTarget != null && mMethod != null; }
	}

	public bool Execute()
	{
		if (mMethod == null)
			Resolve();
		if (isValid == false)
			return false;
		ParameterInfo[] infos = mMethod.GetParameters();
		object[] args = new object[infos.Length];
		for (int i = 0; i < infos.Length; i++)
		{
			object arg = parameters[i] != null ? parameters[i].value : null;
			System.Type wanted = infos[i].ParameterType;
			if (arg is GameObject && typeof(Component).IsAssignableFrom(wanted))
				arg = ((GameObject)arg).GetComponent(wanted);
			else if (arg is Component && wanted == typeof(GameObject))
				arg = ((Component)arg).gameObject;
			if (arg == null && wanted.IsValueType)
				arg = System.Activator.CreateInstance(wanted);
			args[i] = arg;
		}
		try
		{
			mMethod.Invoke(mTarget, args);
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
		return true;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		if (list == null || ev == null)
			return;
		for (int i = 0; i < list.Count; i++)
		{
			EventDelegate other = list[i];
			if (other != null && other.mTarget == ev.mTarget && other.mMethodName == ev.mMethodName)
				return;
		}
		list.Add(ev);
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
			return;
		EventDelegate[] copy = list.ToArray();
		for (int i = 0; i < copy.Length; i++)
		{
			if (copy[i] != null)
				copy[i].Execute();
		}
	}
}
