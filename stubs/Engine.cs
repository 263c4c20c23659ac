// Stand-in for the Unity engine (UnityEngine): objects, components and the frame loop that the
// host drives. It is not the engine: nothing is drawn, played or simulated, only kept as state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is null ? destroyed : ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original) => Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);

		// Copies the object and its components into the scene. Public fields are copied, and those
		// that point into the original point into the copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)", false) { tag = source.tag, layer = source.layer };
			copy.activeSelf = source.activeSelf;
			foreach (Component c in source.components.Skip(1))
				copy.Attach((Component)Activator.CreateInstance(c.GetType()));
			for (int i = 0; i < source.components.Count; i++)
				foreach (FieldInfo field in source.components[i].GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					object value = field.GetValue(source.components[i]);
					if (value is Component part && ReferenceEquals(part.gameObject, source))
						value = copy.components[source.components.IndexOf(part)];
					else if (ReferenceEquals(value, source))
						value = copy;
					field.SetValue(copy.components[i], value);
				}
			copy.transform.position = position;
			Host.Enter(copy);
			return copy;
		}

		// Takes effect at the end of the frame in which it is due.
		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj != null)
				Host.destroys.Add((obj, Time.time + t));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }
		internal List<Component> components = new List<Component>();
		internal bool inScene;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			if (inScene)
				Host.Enter(this);
		}

		public GameObject gameObject => this;

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			if (value && inScene)
				Host.Wake(this);
		}

		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type));

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (inScene && activeSelf)
				Host.Wake(component);
			return component;
		}

		// Calls the method of that name on every script of an active object.
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeSelf)
				return;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
				Host.Call(script, methodName, value);
		}

		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.activeSelf && g.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(g => g.activeSelf && g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Transform : Component
	{
		public Vector3 position;

		public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));
		public void StartCoroutine(IEnumerator routine) => Host.Advance(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	// The host's side of the engine: the scene, and the frame loop that it drives.
	public static class Host
	{
		public const int framesPerSecond = 50;
		// Loads scene n; Application.LoadLevel asks for it at the end of the frame.
		public static Action<int> sceneLoader;
		internal static int pendingScene = -1;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static List<(Object target, float at)> destroys = new List<(Object, float)>();
		static long frames;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static GameObject[] sceneObjects => objects.ToArray();

		// An object outside the scene, as a prefab is: it is not found, and its scripts don't run.
		public static GameObject Prefab(string name) => new GameObject(name, false);

		// Runs one frame: Start where due, Update, due Invokes and coroutines, then the end of frame.
		public static void Step()
		{
			Time.time = (float)(frames++ / (double)framesPerSecond);
			Time.deltaTime = 1f / framesPerSecond;
			GameObject[] scene = sceneObjects;
			StartScripts();
			foreach (MonoBehaviour script in Running(scene).Where(s => s.started).ToArray())
				Call(script, "Update");
			foreach (var invoke in invokes.Where(i => i.at <= Time.time).ToArray())
			{
				invokes.Remove(invoke);
				if (invoke.owner != null)
					Call(invoke.owner, invoke.method);
			}
			foreach (var waiting in routines.Where(r => r.at <= Time.time).ToArray())
			{
				routines.Remove(waiting);
				if (waiting.owner != null)
					Advance(waiting.owner, waiting.routine);
			}
			EndOfFrame();
		}

		// Calls Start on the scripts that have not started. A frame does it first, and the host
		// does it before it delivers an input or a contact, as the engine does.
		public static void StartScripts()
		{
			foreach (MonoBehaviour script in Running(sceneObjects).Where(s => !s.started).ToArray())
			{
				script.started = true;
				if (Call(script, "Start") is IEnumerator routine)
					Advance(script, routine);
			}
		}

		// Carries out the destroys that are due, then a scene load that was asked for.
		public static void EndOfFrame()
		{
			foreach (var destroy in destroys.Where(d => d.at <= Time.time).ToArray())
			{
				destroys.Remove(destroy);
				Kill(destroy.target);
			}
			if (pendingScene >= 0)
			{
				int scene = pendingScene;
				pendingScene = -1;
				sceneLoader?.Invoke(scene);
			}
		}

		// Unloads the scene: every object in it goes.
		public static void Clear()
		{
			foreach (GameObject go in sceneObjects)
				Kill(go);
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
		}

		static IEnumerable<MonoBehaviour> Running(GameObject[] scene) =>
			scene.Where(g => g != null && g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(s => s.enabled && s != null);

		internal static void Enter(GameObject go)
		{
			go.inScene = true;
			objects.Add(go);
			if (go.activeSelf)
				Wake(go);
		}

		internal static void Wake(GameObject go)
		{
			foreach (Component component in go.components.ToArray())
				Wake(component);
		}

		internal static void Wake(Component component)
		{
			if (!(component is MonoBehaviour script))
				return;
			if (!script.awoken)
			{
				script.awoken = true;
				Call(script, "Awake");
			}
			if (script.enabled && script != null)
				Call(script, "OnEnable");
		}

		internal static void Advance(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
		}

		// Calls the script's method of that name, with the value when it takes one. As in Unity, an
		// exception is logged and the frame goes on.
		internal static object Call(MonoBehaviour script, string methodName, object value = null)
		{
			Type type = script.GetType();
			if (!methods.TryGetValue((type, methodName), out MethodInfo method))
				methods[(type, methodName)] = method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
			if (method == null)
				return null;
			try
			{
				return method.Invoke(script, method.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		static void Kill(Object target)
		{
			if (target == null)
				return;
			target.destroyed = true;
			if (target is GameObject go)
			{
				objects.Remove(go);
				foreach (Component component in go.components)
					component.destroyed = true;
			}
			else if (target is Component component)
				component.gameObject.components.Remove(component);
		}
	}
}
