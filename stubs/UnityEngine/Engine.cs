// Stand-in for the Unity player loop: the host-facing side of the engine stand-in. It keeps the
// scene's objects, runs frames (Awake, Start, FixedUpdate with 2D trigger contacts, Update,
// coroutines, LateUpdate, OnGUI, destroys), loads scenes through the host's layout callback and
// takes the host's touches and the file that keeps PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double until;
			public int frame;
		}

		const float FrameTime = 1f / 60f;
		public static string[] SceneNames = new string[0];
		public static Action<int> LayoutScene;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static int pendingLoad = -1;
		static bool anyGoing;
		static double fixedClock;
		static int frameCount;

		internal static bool Running { get; private set; }

		public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }

		public static void KeepPrefsIn(string path)
		{
			PlayerPrefs.Open(path);
		}

		public static void SetTouches(params Touch[] touches)
		{
			Input.touches = touches;
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			if (pendingLoad >= 0)
			{
				Load();
			}
			Running = true;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.now += Time.deltaTime;
			GameObject[] scene = objects.ToArray();
			foreach (Behaviour behaviour in Behaviours(scene, false))
			{
				// Unlike Unity, which calls Awake on components of an active object even when the
				// script is disabled, this stub skips disabled behaviours until they are enabled.
				if (!behaviour.awoken && behaviour.enabled)
				{
					behaviour.awoken = true;
					AudioSource source = behaviour as AudioSource;
					if (source != null && source.playOnAwake)
					{
						source.Play();
					}
					Call(behaviour, "Awake");
				}
			}
			foreach (Behaviour behaviour in Behaviours(scene, false))
			{
				if (behaviour.awoken && !behaviour.started && behaviour.enabled)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			if (Time.timeScale > 0)
			{
				fixedClock += Time.deltaTime;
				float frameDelta = Time.deltaTime;
				while (fixedClock >= Time.fixedDeltaTime - 1e-6)
				{
					fixedClock -= Time.fixedDeltaTime;
					Time.deltaTime = Time.fixedDeltaTime;
					Each(scene, "FixedUpdate");
					Contacts();
				}
				Time.deltaTime = frameDelta;
			}
			Each(scene, "Update");
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.frame != frameCount && Live(routine.owner.gameObject) && Time.now >= routine.until - 1e-4 && !Advance(routine))
				{
					routines.Remove(routine);
				}
			}
			Each(scene, "LateUpdate");
			Each(scene, "OnGUI");
			foreach (GameObject gameObject in scene)
			{
				foreach (ParticleSystem particles in gameObject.GetComponents<ParticleSystem>())
				{
					particles.Report();
				}
			}
			if (anyGoing)
			{
				foreach (GameObject gameObject in objects)
				{
					gameObject.gone = gameObject.going;
				}
				objects.RemoveAll(g => g.gone);
				foreach (List<GameObject> named in byName.Values)
				{
					named.RemoveAll(g => g.gone);
				}
				anyGoing = false;
			}
			routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
			frameCount++;
		}

		internal static void Add(GameObject gameObject)
		{
			objects.Add(gameObject);
			if (!byName.ContainsKey(gameObject.name))
			{
				byName[gameObject.name] = new List<GameObject>();
			}
			byName[gameObject.name].Add(gameObject);
		}

		internal static GameObject Find(string name)
		{
			List<GameObject> named;
			if (byName.TryGetValue(name, out named))
			{
				foreach (GameObject gameObject in named)
				{
					if (gameObject.activeInHierarchy)
					{
						return gameObject;
					}
				}
			}
			return null;
		}

		internal static void Destroy(GameObject target)
		{
			if (target == null)
			{
				return;
			}
			foreach (GameObject gameObject in objects)
			{
				for (Transform t = gameObject.transform; t != null; t = t.parent)
				{
					if (t.gameObject == target)
					{
						gameObject.going = true;
						anyGoing = true;
					}
				}
			}
		}

		internal static void LoadLevel(int index)
		{
			pendingLoad = index;
		}

		static void Load()
		{
			int index = pendingLoad;
			pendingLoad = -1;
			foreach (GameObject gameObject in objects)
			{
				gameObject.gone = true;
			}
			objects.Clear();
			byName.Clear();
			routines.Clear();
			contacts.Clear();
			anyGoing = false;
			Running = false;
			GUI.shown = null;
			Application.loadedLevel = index;
			Console.WriteLine("[scene] " + index + " " + SceneNames[index]);
			if (LayoutScene != null)
			{
				LayoutScene(index);
			}
		}

		static bool Live(GameObject gameObject)
		{
			return gameObject.activeInHierarchy && !gameObject.going;
		}

		static IEnumerable<Behaviour> Behaviours(GameObject[] scene, bool started)
		{
			foreach (GameObject gameObject in scene)
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					Behaviour behaviour = component as Behaviour;
					if (behaviour != null && Live(gameObject) && (!started || (behaviour.started && behaviour.enabled)))
					{
						yield return behaviour;
					}
				}
			}
		}

		static void Each(GameObject[] scene, string method)
		{
			foreach (Behaviour behaviour in Behaviours(scene, true))
			{
				Call(behaviour, method);
			}
		}

		internal static void Send(GameObject gameObject, string method, object value, bool withValue)
		{
			if (!gameObject.activeInHierarchy)
			{
				return;
			}
			foreach (Component component in gameObject.components.ToArray())
			{
				if (component is MonoBehaviour)
				{
					Call(component, method, withValue ? new object[] { value } : null);
				}
			}
		}

		static void Call(Component target, string method, object[] args = null)
		{
			int count = args == null ? 0 : args.Length;
			(Type, string, int) key = (target.GetType(), method, count);
			MethodInfo info;
			if (!methods.TryGetValue(key, out info))
			{
				for (Type type = target.GetType(); info == null && type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
				{
					foreach (MethodInfo candidate in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (candidate.Name == method && candidate.GetParameters().Length == count)
						{
							info = candidate;
						}
					}
				}
				methods[key] = info;
			}
			if (info == null)
			{
				return;
			}
			try
			{
				info.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Advance(routine))
			{
				routines.Add(routine);
			}
			return new Coroutine();
		}

		static bool Advance(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				return false;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.until = wait == null ? 0 : Time.now + wait.seconds;
			routine.frame = frameCount;
			return true;
		}

		static List<Collider2D> Colliders()
		{
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject gameObject in objects)
			{
				foreach (Collider2D collider in gameObject.GetComponents<Collider2D>())
				{
					if (collider.enabled && gameObject.activeInHierarchy)
					{
						colliders.Add(collider);
					}
				}
			}
			return colliders;
		}

		/// <summary>
		/// The box is the raw size around the position, ignoring the object's scale and rotation,
		/// which Unity applies to a collider's shape.
		/// </summary>
		static bool Holds(Collider2D collider, Vector2 point, Vector2 extra)
		{
			Vector3 centre = collider.transform.position;
			return Math.Abs(point.x - centre.x) < (collider.size.x + extra.x) / 2 && Math.Abs(point.y - centre.y) < (collider.size.y + extra.y) / 2;
		}

		internal static Collider2D Raycast(Vector2 origin)
		{
			foreach (Collider2D collider in Colliders())
			{
				if (Holds(collider, origin, Vector2.zero))
				{
					return collider;
				}
			}
			return null;
		}

		/// <summary>
		/// Any two enabled, active Collider2D boxes that overlap exchange trigger messages here;
		/// Unity sends OnTriggerEnter2D and OnTriggerExit2D only when a trigger collider and a
		/// Rigidbody2D are involved.
		/// </summary>
		static void Contacts()
		{
			List<Collider2D> colliders = Colliders();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					if (Holds(colliders[i], colliders[j].transform.position, colliders[j].size))
					{
						now.Add((colliders[i], colliders[j]));
					}
				}
			}
			HashSet<(Collider2D, Collider2D)> before = contacts;
			contacts = now;
			foreach ((Collider2D a, Collider2D b) in now)
			{
				if (!before.Contains((a, b)))
				{
					a.gameObject.SendMessage("OnTriggerEnter2D", b);
					b.gameObject.SendMessage("OnTriggerEnter2D", a);
				}
			}
			foreach ((Collider2D a, Collider2D b) in before)
			{
				if (!now.Contains((a, b)) && colliders.Contains(a) && colliders.Contains(b))
				{
					a.gameObject.SendMessage("OnTriggerExit2D", b);
					b.gameObject.SendMessage("OnTriggerExit2D", a);
				}
			}
		}
	}
}
