// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Transform,
// MonoBehaviour) and its player loop: scene, lifecycle messages, SendMessage, Instantiate/Destroy,
// coroutines and a frame loop with a fixed game-time step. Engine is the host's handle on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_Destroyed;
		string m_Name;

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original); }

		/// <summary>
		/// The rotation is ignored here, unlike Unity, which applies it to the copy.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = (T)Engine.Clone(original);
			Engine.GameObjectOf(copy).transform.localPosition = position;
			return copy;
		}

		/// Unity destroys at the end of the frame.
		public static void Destroy(Object obj)
		{
			// Only GameObjects are queued. Destroy on a component or an asset does nothing here,
			// whereas Unity removes that component or asset.
			if (obj is GameObject go && !go.m_Destroyed && !Engine.s_ToDestroy.Contains(go)) Engine.s_ToDestroy.Add(go);
		}

		/// <summary>
		/// Only MonoBehaviours on live objects are searched, so a Transform or another component
		/// that is not a MonoBehaviour gives null here. Unity would return an active object of that
		/// type.
		/// </summary>
		public static Object FindObjectOfType(Type type) { return Engine.LiveBehaviours().FirstOrDefault(type.IsInstanceOfType); }

		public static T[] FindObjectsOfType<T>() where T : Object { return Engine.LiveBehaviours().OfType<T>().ToArray(); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_Prefab;
		readonly Transform m_Transform;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform, whereas Unity gives objects outside a UI canvas a
			// plain Transform.
			m_Transform = new RectTransform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			Engine.s_Objects.Add(this);
		}

		public Transform transform { get { return m_Transform; } }
		public bool activeSelf { get { return m_ActiveSelf; } }
		public bool activeInHierarchy { get { return m_ActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool inScene { get { return !m_Destroyed && !transform.root.gameObject.m_Prefab; } }
		internal bool live { get { return Engine.s_Loaded && inScene && activeInHierarchy; } }

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			m_ActiveSelf = value;
			Engine.Refresh(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			Engine.Refresh(this);
			return c;
		}

		public T GetComponent<T>() where T : class { return m_Components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return m_Components.FirstOrDefault(type.IsInstanceOfType); }
		public Component[] GetComponents() { return m_Components.ToArray(); }

		public void SendMessage(string methodName) { Engine.Send(this, methodName, false, null); }
		public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, true, value); }

		static IEnumerable<GameObject> Active() { return Engine.s_Objects.Where(o => o.inScene && o.activeInHierarchy).ToList(); }

		/// <summary>
		/// Matches the bare name only. Unity also accepts a path containing '/' and walks the
		/// hierarchy along it.
		/// </summary>
		public static GameObject Find(string name) { return Active().FirstOrDefault(o => o.name == name); }
		/// <summary>
		/// A tag never defined in the project gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Active().FirstOrDefault(o => o.tag == tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Active().Where(o => o.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject.transform; } }
		public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }

		public T GetComponent<T>() where T : class { return m_GameObject.GetComponent<T>(); }
		public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();
		[SerializeField] Vector3 m_LocalPosition;
		[SerializeField] Vector3 m_LocalScale = Vector3.one;

		public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
		public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }
		public Transform root { get { return m_Parent == null ? this : m_Parent.root; } }
		public Transform parent { get { return m_Parent; } }

		/// No world space here: positions are kept local either way.
		public void SetParent(Transform p, bool worldPositionStays = true)
		{
			if (m_Parent != null) m_Parent.m_Children.Remove(this);
			m_Parent = p;
			if (p != null) p.m_Children.Add(this);
			Engine.Refresh(gameObject);
		}

		/// Finds a child by name or by a path "A/B", inactive children too.
		public Transform FindChild(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.m_Children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public IEnumerator GetEnumerator() { return m_Children.ToList().GetEnumerator(); }
	}

	public class RectTransform : Transform
	{
		[SerializeField] Vector2 m_SizeDelta;
		public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }
	}

	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;
		/// <summary>
		/// Only a flag here: changing it calls no OnEnable or OnDisable, and Step still runs Update
		/// on a disabled MonoBehaviour. Unity calls those handlers and skips Update for disabled
		/// scripts.
		/// </summary>
		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
	}

	public sealed class Coroutine
	{
		internal readonly IEnumerator m_Routine;
		internal float m_Wait;
		internal Coroutine(IEnumerator routine) { m_Routine = routine; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken, m_OnEnabled, m_Started;
		internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.live)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var co = new Coroutine(routine);
			if (Engine.Advance(co)) m_Coroutines.Add(co);
			return co;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	/// The host's handle on the stand-in: builds nothing itself; loads the scene that the host
	/// built, runs frames with a fixed game-time step and clears everything for a new run.
	public static class Engine
	{
		internal static readonly List<GameObject> s_Objects = new List<GameObject>();
		internal static readonly List<GameObject> s_ToDestroy = new List<GameObject>();
		internal static bool s_Loaded;
		static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

		/// Game time of one frame.
		public const float FrameTime = 0.05f;

		/// An empty scene at time zero; PlayerPrefs are read anew at their next use, as at a new start.
		public static void Reset()
		{
			foreach (GameObject go in s_Objects)
			{
				go.m_Destroyed = true;
				foreach (Component c in go.m_Components) c.m_Destroyed = true;
			}
			s_Objects.Clear();
			s_ToDestroy.Clear();
			s_Loaded = false;
			Time.deltaTime = FrameTime;
			PlayerPrefs.Unload();
			DG.Tweening.DOTween.Clear();
			PathologicalGames.PoolManager.Pools.Clear();
		}

		/// A GameObject kept outside the scene, as a prefab asset.
		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name);
			go.m_Prefab = true;
			return go;
		}

		/// The objects at the top of the scene.
		public static GameObject[] SceneRoots() { return s_Objects.Where(o => o.inScene && o.transform.parent == null).ToArray(); }

		/// Loads the scene: Awake and OnEnable for every active object.
		public static void Load()
		{
			s_Loaded = true;
			foreach (GameObject go in SceneRoots()) Refresh(go);
		}

		public static void Run(float seconds)
		{
			for (float t = 0f; t < seconds - 0.0001f; t += FrameTime) Step();
		}

		/// One frame: Start where pending, Update, coroutines, tweens, then the frame's Destroy calls.
		public static void Step()
		{
			Time.deltaTime = FrameTime;
			List<MonoBehaviour> all = LiveBehaviours().ToList();
			foreach (MonoBehaviour mb in all)
			{
				if (!mb.m_Started && mb.gameObject.live)
				{
					mb.m_Started = true;
					Call(mb, "Start");
				}
			}
			// No FixedUpdate or LateUpdate is ever called, unlike Unity's player loop.
			foreach (MonoBehaviour mb in all)
			{
				if (mb.m_Started && mb.gameObject.live) Call(mb, "Update");
			}
			foreach (MonoBehaviour mb in all)
			{
				foreach (Coroutine co in mb.m_Coroutines.ToList())
				{
					if (!mb.gameObject.live || !mb.m_Coroutines.Contains(co)) continue;
					co.m_Wait -= FrameTime;
					if (co.m_Wait > 0.0001f) continue;
					if (!Advance(co)) mb.m_Coroutines.Remove(co);
				}
			}
			DG.Tweening.DOTween.Tick(FrameTime);
			PathologicalGames.PoolManager.Tick(FrameTime);
			foreach (GameObject go in s_ToDestroy.ToList()) DestroyNow(go);
			s_ToDestroy.Clear();
		}

		internal static bool Advance(Coroutine co)
		{
			if (!co.m_Routine.MoveNext()) return false;
			// Only WaitForSeconds waits longer than one frame. Any other yielded value, including
			// a nested IEnumerator or Coroutine, resumes at the next frame, whereas Unity waits
			// for a nested routine to finish.
			co.m_Wait = co.m_Routine.Current is WaitForSeconds w ? w.m_Seconds : 0f;
			return true;
		}

		internal static IEnumerable<MonoBehaviour> LiveBehaviours()
		{
			return s_Objects.Where(o => o.live).SelectMany(o => o.m_Components.OfType<MonoBehaviour>()).ToList();
		}

		internal static GameObject GameObjectOf(Object o) { return o is Component c ? c.gameObject : (GameObject)o; }

		static void DestroyNow(GameObject go)
		{
			if (go.m_Destroyed) return;
			go.m_ActiveSelf = false;
			Refresh(go);
			foreach (GameObject g in Hierarchy(go))
			{
				foreach (MonoBehaviour mb in g.m_Components.OfType<MonoBehaviour>())
				{
					if (mb.m_Awoken) Call(mb, "OnDestroy");
				}
				foreach (Component c in g.m_Components) c.m_Destroyed = true;
				g.m_Destroyed = true;
				s_Objects.Remove(g);
			}
			if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
		}

		static IEnumerable<GameObject> Hierarchy(GameObject go)
		{
			yield return go;
			foreach (Transform t in go.transform.m_Children.ToList())
			{
				foreach (GameObject g in Hierarchy(t.gameObject)) yield return g;
			}
		}

		/// Brings an object and its children in line with whether they are live:
		/// Awake (once) and OnEnable when they become live, OnDisable when they stop being so.
		internal static void Refresh(GameObject go)
		{
			bool live = go.live;
			foreach (MonoBehaviour mb in go.m_Components.OfType<MonoBehaviour>().ToList())
			{
				if (live && !mb.m_OnEnabled && go.live)
				{
					if (!mb.m_Awoken)
					{
						mb.m_Awoken = true;
						Call(mb, "Awake");
					}
					if (!go.live) continue;
					mb.m_OnEnabled = true;
					Call(mb, "OnEnable");
				}
				else if (!live && mb.m_OnEnabled)
				{
					mb.m_OnEnabled = false;
					mb.m_Coroutines.Clear();
					Call(mb, "OnDisable");
				}
			}
			foreach (Transform t in go.transform.m_Children.ToList()) Refresh(t.gameObject);
		}

		/// A method of that name, public or not, declared by the type or a base type.
		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (s_Methods.TryGetValue((type, name), out MethodInfo found)) return found;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				found = t.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			}
			return s_Methods[(type, name)] = found;
		}

		static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m != null && m.GetParameters().Length == 0) Invoke(m, mb, null);
		}

		static void Invoke(MethodInfo m, object target, object[] args)
		{
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void Send(GameObject go, string name, bool hasValue, object value)
		{
			bool received = false;
			if (go.inScene && go.activeInHierarchy)
			{
				foreach (MonoBehaviour mb in go.m_Components.OfType<MonoBehaviour>().ToList())
				{
					MethodInfo m = FindMethod(mb.GetType(), name);
					if (m == null) continue;
					received = true;
					ParameterInfo[] ps = m.GetParameters();
					object arg = hasValue || !ps.Any() || !ps[0].ParameterType.IsValueType ? value : Activator.CreateInstance(ps[0].ParameterType);
					Invoke(m, mb, ps.Length == 0 ? null : new[] { arg });
				}
			}
			if (!received) Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		/// Copies a whole hierarchy into the scene: new components, serialized fields copied,
		/// references into the copied hierarchy pointed at the copy.
		internal static Object Clone(Object original)
		{
			GameObject src = GameObjectOf(original);
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(src, map);
			copy.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
			{
				if (pair.Key is Component) CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map);
			}
			Refresh(copy);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name);
			go.tag = src.tag;
			go.m_ActiveSelf = src.m_ActiveSelf;
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (Component c in src.m_Components.Skip(1))
			{
				var nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.m_GameObject = go;
				go.m_Components.Add(nc);
				map[c] = nc;
			}
			foreach (Transform child in src.transform.m_Children)
			{
				GameObject nchild = CloneTree(child.gameObject, map);
				nchild.transform.m_Parent = go.transform;
				go.transform.m_Children.Add(nchild.transform);
			}
			return go;
		}

		static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(flags))
				{
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (TryCopy(f.GetValue(from), f.FieldType, map, out object v)) f.SetValue(to, v);
				}
			}
		}

		static bool TryCopy(object value, Type type, Dictionary<Object, Object> map, out object copy)
		{
			copy = value;
			if (value == null || type.IsPrimitive || type.IsEnum || type.IsValueType || type == typeof(string)) return true;
			if (value is Object o)
			{
				copy = map.TryGetValue(o, out Object mapped) ? mapped : o;
				return true;
			}
			if (value is Array a)
			{
				Type e = type.GetElementType();
				Array na = Array.CreateInstance(e, a.Length);
				for (int i = 0; i < a.Length; i++)
				{
					if (TryCopy(a.GetValue(i), e, map, out object v)) na.SetValue(v, i);
				}
				copy = na;
				return true;
			}
			// Fields of other reference types, such as a List or a Serializable class, are not
			// copied and keep what the new component's constructor set. Unity copies these by
			// value.
			return false;
		}
	}
}
