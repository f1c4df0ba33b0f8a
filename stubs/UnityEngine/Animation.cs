// Stands in for the Unity engine (Animator, AnimatorStateInfo, StateMachineBehaviour, Animation, AnimationClip, AnimationEvent): states and clips that run on the clock, calling their state behaviours and clip events; nothing is posed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length { get; set; } = 1f;
		public float frameRate { get; set; } = 60f;
		public AnimationEvent[] events { get; set; } = new AnimationEvent[0];
	}

	public class AnimationEvent
	{
		public string functionName { get; set; }
		public float time { get; set; }
	}

	public struct AnimatorStateInfo
	{
		internal string m_Name;
		internal float m_NormalizedTime;
		internal float m_Length;
		internal bool m_Loop;

		public bool IsName(string name) { return m_Name != null && (m_Name == name || m_Name.EndsWith("." + name) || name.EndsWith("." + m_Name)); }
		public float normalizedTime { get { return m_NormalizedTime; } }
		public float length { get { return m_Length; } }
		/// <summary>
		/// Always false, because nothing sets m_Loop. Unity reports whether the state loops.
		/// </summary>
		public bool loop { get { return m_Loop; } }
		public int shortNameHash { get { return Animator.StringToHash(m_Name ?? ""); } }
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
		public Dictionary<string, StateMachineBehaviour[]> stateBehaviours = new Dictionary<string, StateMachineBehaviour[]>();
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }

		string m_State;
		float m_StateTime;
		float m_Stamp;
		float m_Speed = 1f;
		bool m_Entering;
		float m_EnterTime;
		readonly Dictionary<string, StateMachineBehaviour[]> m_Behaviours = new Dictionary<string, StateMachineBehaviour[]>();
		static List<Animator> s_Playing = new List<Animator>();

		/// <summary>
		/// Every state lasts this many seconds, whatever its clips. In Unity a state's length comes
		/// from its motion.
		/// </summary>
		public float stateLength = 1f;

		public float speed
		{
			get { return m_Speed; }
			set
			{
				m_StateTime = NormalizedTime();
				m_Stamp = Time.time;
				m_Speed = value;
			}
		}

		float NormalizedTime()
		{
			return m_StateTime + (Time.time - m_Stamp) * m_Speed / (stateLength > 0f ? stateLength : 1f);
		}

		public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }
		public void Play(string stateName, int layer) { Play(stateName, layer, float.NegativeInfinity); }
		public void Play(string stateName, int layer, float normalizedTime)
		{
			m_State = stateName;
			m_StateTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
			m_Stamp = Time.time;
			m_Entering = true;
			m_EnterTime = m_StateTime;
			if (!s_Playing.Contains(this)) s_Playing.Add(this);
		}

		internal static void ResetStates() { s_Playing.Clear(); }

		internal static void UpdateStates()
		{
			s_Playing.RemoveAll(animator => !animator.IsAlive());
			foreach (Animator animator in s_Playing.ToArray())
			{
				if (animator.isActiveAndEnabled) animator.UpdateState();
			}
		}

		void UpdateState()
		{
			string state = m_State;
			StateMachineBehaviour[] behaviours;
			if (!m_Behaviours.TryGetValue(state, out behaviours))
			{
				StateMachineBehaviour[] templates;
				if (runtimeAnimatorController == null || !runtimeAnimatorController.stateBehaviours.TryGetValue(state, out templates)) return;
				// The copies are new instances of the template's type, so the template's
				// serialized field values are lost. Unity clones each behaviour together with its
				// serialized values.
				m_Behaviours[state] = behaviours = Array.ConvertAll(templates, template => (StateMachineBehaviour)Activator.CreateInstance(template.GetType()));
			}
			try
			{
				if (m_Entering)
				{
					m_Entering = false;
					AnimatorStateInfo enter = GetCurrentAnimatorStateInfo(0);
					enter.m_NormalizedTime = m_EnterTime;
					foreach (StateMachineBehaviour behaviour in behaviours)
					{
						// Leaving a state calls no OnStateExit, and the base class here has no
						// such method. Unity calls OnStateExit on the old state's behaviours.
						if (m_State == state && !m_Entering) behaviour.OnStateEnter(this, enter, 0);
					}
				}
				foreach (StateMachineBehaviour behaviour in behaviours)
				{
					if (m_State == state && !m_Entering) behaviour.OnStateUpdate(this, GetCurrentAnimatorStateInfo(0), 0);
				}
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		public void Play(int stateNameHash) { Play(stateNameHash, -1, float.NegativeInfinity); }
		public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, float.NegativeInfinity); }
		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			string stateName;
			if (!s_HashNames.TryGetValue(stateNameHash, out stateName)) stateName = stateNameHash.ToString();
			Play(stateName, layer, normalizedTime);
		}

		/// <summary>
		/// transitionDuration is ignored and the state switches at once. Unity blends the two
		/// states over that duration.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration) { Play(stateName, -1, float.NegativeInfinity); }
		public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer, float.NegativeInfinity); }
		public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			AnimatorStateInfo info = new AnimatorStateInfo();
			info.m_Name = m_State;
			info.m_NormalizedTime = m_State == null ? 0f : NormalizedTime();
			info.m_Length = stateLength;
			return info;
		}

		static Dictionary<int, string> s_HashNames = new Dictionary<int, string>();

		public static int StringToHash(string name)
		{
			int hash = Crc32(name);
			s_HashNames[hash] = name;
			return hash;
		}

		static int Crc32(string name)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (char c in name)
			{
				crc ^= (byte)c;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
			}
			return (int)~crc;
		}
	}

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class ScriptableObject : Object
	{
	}

	public class AnimationState
	{
		internal AnimationClip m_Clip;
		internal string m_Name;
		internal bool m_Running;
		float m_Time;
		float m_Stamp;

		public AnimationClip clip { get { return m_Clip; } }
		public string name { get { return m_Name; } }
		public float length { get { return m_Clip != null ? m_Clip.length : 0f; } }
		public float speed { get; set; } = 1f;
		public float time
		{
			get { return m_Running ? m_Time + (Time.time - m_Stamp) * speed : m_Time; }
			set
			{
				m_Time = value;
				m_Stamp = Time.time;
			}
		}
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
		AnimationState m_Playing;

		public AnimationClip clip { get; set; }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				return m_States.TryGetValue(name, out state) ? state : null;
			}
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			AnimationState state = new AnimationState();
			state.m_Clip = clip;
			state.m_Name = newName;
			m_States[newName] = state;
			if (this.clip == null) this.clip = clip;
		}

		public bool Play()
		{
			if (clip == null) return false;
			foreach (AnimationState state in m_States.Values)
			{
				if (state.m_Clip == clip) return Play(state.m_Name);
			}
			AddClip(clip, clip.name);
			return Play(clip.name);
		}

		public bool Play(string animation)
		{
			AnimationState state;
			if (!m_States.TryGetValue(animation, out state) && clip != null && clip.name == animation) AddClip(clip, animation);
			if (!m_States.TryGetValue(animation, out state)) return false;
			if (m_Playing != null) m_Playing.m_Running = false;
			state.time = 0f;
			state.m_Running = true;
			m_Playing = state;
			foreach (AnimationEvent animationEvent in state.m_Clip != null ? state.m_Clip.events : new AnimationEvent[0])
			{
				foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
				{
					if (Engine.HasMethod(behaviour, animationEvent.functionName)) Engine.AddInvoke(behaviour, animationEvent.functionName, animationEvent.time / state.speed, 0f);
				}
			}
			return true;
		}

		/// <summary>
		/// The switch happens at once. Unity's legacy CrossFade blends over a fade length that
		/// defaults to 0.3 seconds.
		/// </summary>
		public bool CrossFade(string animation) { return Play(animation); }

		public void Stop()
		{
			if (m_Playing == null) return;
			m_Playing.m_Running = false;
			m_Playing.time = 0f;
			m_Playing = null;
		}

		public void Rewind()
		{
			if (m_Playing != null) m_Playing.time = 0f;
		}

		public AnimationClip GetClip(string name)
		{
			AnimationState state;
			return m_States.TryGetValue(name, out state) ? state.m_Clip : null;
		}

		public bool isPlaying
		{
			get
			{
				// Every clip plays once, because wrap modes don't exist here. A looping clip,
				// which Unity keeps playing, counts as stopped after one length.
				if (m_Playing != null && m_Playing.time >= m_Playing.length) Stop();
				return m_Playing != null;
			}
		}

		public bool IsPlaying(string name) { return isPlaying && m_Playing.m_Name == name; }
	}
}
