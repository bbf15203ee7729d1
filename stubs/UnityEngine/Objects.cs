// Stand-in for the Unity 5 engine (UnityEngine.dll): objects, components, scripts and the frame loop.
// No rendering and no physics simulation; the host program (stubs/Player) plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_name = "";
		internal bool destroyed;

		public virtual string name { get { return m_name; } set { m_name = value; } }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return Alive(o); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && !Alive(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		/// <summary>Destroys at once: from then on the object compares equal to null.</summary>
		public static void Destroy(Object obj)
		{
			// Destruction takes effect at once here, and OnDestroy is never called; Unity delays
			// the destruction until the end of the current frame and sends OnDestroy.
			if (!Alive(obj)) return;
			if (obj is GameObject go) go.DestroyTree();
			else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			else obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool active = true;
		public Transform transform { get; }
		public string tag { get; set; } = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { owner = this };
			components.Add(transform);
			PlayerLoop.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
			// Only Awake is sent here; Unity also calls OnEnable when the object becomes active
			// and OnDisable when it is deactivated.
			if (activeInHierarchy) AwakeTree();
		}

		void AwakeTree()
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) b.DoAwake();
			foreach (Transform child in transform.children.ToList())
				if (child.gameObject.active) child.gameObject.AwakeTree();
		}

		internal void DestroyTree()
		{
			foreach (Transform child in transform.children.ToList()) child.gameObject.DestroyTree();
			transform.parent = null;
			foreach (Component c in components) c.destroyed = true;
			destroyed = true;
			PlayerLoop.objects.Remove(this);
		}

		/// <summary>Calls Awake at once when the object is active, else when it is first activated.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { owner = this };
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy) b.DoAwake();
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		/// <summary>Calls the named method on every script of this object, as Unity's messages do.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A method name that no script defines is silently skipped in this stub, whereas
			// Unity's SendMessage reports an error when no receiver is found.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				b.Invoke(methodName, value == null ? new object[0] : new[] { value });
		}

		/// <summary>Active objects only, by name or by path from a root object.</summary>
		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.Trim('/').Split(new[] { '/' }, 2);
				foreach (GameObject root in PlayerLoop.objects.Where(o => o.transform.parent == null && o.name == parts[0] && o.activeSelf))
				{
					Transform t = root.transform.Find(parts[1]);
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			return PlayerLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return PlayerLoop.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform m_parent;
		/// <summary>
		/// Each transform keeps its own world position, so moving a parent leaves its children in
		/// place, and localScale is not combined with the parents' scales; in Unity, children
		/// follow their parent's position and scale.
		/// </summary>
		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return m_parent; }
			set { m_parent?.children.Remove(this); m_parent = value; value?.children.Add(this); }
		}
		public Transform root { get { return m_parent == null ? this : m_parent.root; } }
		public int childCount { get { return children.Count; } }
		public IEnumerator GetEnumerator() { return children.GetEnumerator(); }

		/// <summary>Children by name or path, inactive ones too.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Toggling enabled only changes this flag here; Unity calls OnEnable or OnDisable on the
		/// script.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void DoAwake() { if (!awoken) { awoken = true; Invoke("Awake", new object[0]); } }

		internal void Invoke(string method, object[] args)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				args.Select(a => a.GetType()).ToArray(), null);
			if (m == null && args.Length == 1)
				m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType.IsInstanceOfType(args[0]));
			if (m == null) return;
			try { m.Invoke(this, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}

		/// <summary>Runs up to the first yield now, then one step a frame; a yielded WWW is waited on.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = this };
			if (PlayerLoop.Step(c)) PlayerLoop.coroutines.Add(c);
			return c;
		}
	}

	/// <summary>
	/// The engine's frame loop, driven by the host: Start before a script's first Update, Update each
	/// frame while active, coroutines, and scene loads at the end of the frame.
	/// </summary>
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string pendingScene;

		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> SceneBuilder;
		public static string CurrentScene { get; private set; }
		public static bool QuitRequested { get; set; }
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		/// <summary>Drops every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keepOnLoad).ToList())
				Object.Destroy(go);
			CurrentScene = name;
			SceneBuilder(name);
		}

		public static void RunFrame()
		{
			List<MonoBehaviour> scripts = objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in scripts.Where(s => !s.started))
				if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; b.Invoke("Start", new object[0]); }
			foreach (MonoBehaviour b in scripts)
				if (b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy) b.Invoke("Update", new object[0]);
			foreach (Coroutine c in coroutines.ToList())
				if (c.owner.destroyed || !Step(c)) coroutines.Remove(c);
			Input.EndFrame();
			if (pendingScene != null) LoadScene(pendingScene);
		}

		internal static bool Step(Coroutine c)
		{
			if (c.routine.Current is WWW w && !w.isDone) return true;
			try { return c.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); return false; }
		}
	}
}
