// Stand-in of the Unity engine, and not part of Unity's API: the host's way to load a scene and run
// one frame (Start, physics, agents, Update, coroutines, then the destroys and level load that came
// due). The player's log is kept in Engine.log, not written to the console; an exception in a
// script goes there too and the game goes on.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		public static readonly List<string> log = new List<string> ();
		// Builds scene n; set by the host, called for Load and Application.LoadLevel.
		public static Action<int> sceneLoader;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> routines = new List<Coroutine> ();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		internal static int frameCount;
		internal static double time;
		internal static int pendingLevel = -1;

		// Clears the scene and builds scene n with the host's loader.
		public static void Load (int level)
		{
			foreach (GameObject go in objects.ToArray ()) {
				go.destroyed = true;
			}
			objects.Clear ();
			routines.Clear ();
			destroys.Clear ();
			pendingLevel = -1;
			Application.loadedLevel = level;
			sceneLoader (level);
		}

		// A prefab: an object kept outside the scene that only Instantiate copies into it.
		public static GameObject Asset (string name)
		{
			GameObject go = new GameObject (name);
			go.isAsset = true;
			return go;
		}

		public static void RunFrame ()
		{
			frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			List<MonoBehaviour> scripts = Running ();
			foreach (MonoBehaviour s in scripts) {
				if (!s.started && Runs (s)) {
					s.started = true;
					Call (s, "Start");
				}
			}
			foreach (GameObject go in objects.ToArray ()) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components.ToArray ()) {
						Move (c);
					}
				}
			}
			foreach (MonoBehaviour s in Running ()) {
				if (s.started && Runs (s)) {
					Call (s, "Update");
				}
			}
			foreach (Coroutine c in routines.ToArray ()) {
				if (routines.Contains (c) && c.Due) {
					c.Advance ();
				}
			}
			foreach (KeyValuePair<Object, double> d in destroys.ToArray ()) {
				if (d.Value <= time + 1e-6) {
					destroys.Remove (d);
					d.Key.DestroyNow ();
				}
			}
			StopInactiveCoroutines ();
			Input.mouseDown = false;
			if (pendingLevel >= 0) {
				Load (pendingLevel);
			}
		}

		static List<MonoBehaviour> Running ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject go in objects) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components) {
						if (c is MonoBehaviour m) {
							list.Add (m);
						}
					}
				}
			}
			return list;
		}

		static bool Runs (MonoBehaviour s)
		{
			return s.enabled && s.IsAlive && s.gameObject.activeInHierarchy;
		}

		// Moves the bodies that physics and navigation move: a body that is not kinematic by its
		// velocity, an agent straight toward its destination until within stoppingDistance (a
		// thousandth inside it, so that rounding leaves it within).
		static void Move (Component c)
		{
			Rigidbody body = c as Rigidbody;
			if (body != null && !body.isKinematic) {
				body.transform.position += body.velocity * Time.deltaTime;
			}
			AI.NavMeshAgent agent = c as AI.NavMeshAgent;
			if (agent != null && agent.enabled && agent.hasDestination) {
				Vector3 to = agent.destination - agent.transform.position;
				float step = Math.Min (agent.speed * Time.deltaTime, to.magnitude - agent.stoppingDistance + 0.001f);
				if (step > 0f) {
					agent.transform.position += to.normalized * step;
					agent.transform.LookAt (new Vector3 (agent.destination.x, agent.transform.position.y, agent.destination.z));
				}
			}
		}

		internal static void Call (MonoBehaviour s, string methodName)
		{
			MethodInfo m = FindMethod (s.GetType (), methodName);
			if (m != null && m.GetParameters ().Length == 0) {
				Invoke (m, s, null);
			}
		}

		// Calls a script's method; an exception in it is logged, as the player logs it, and the
		// frame goes on.
		internal static object Invoke (MethodInfo m, object target, object[] args)
		{
			try {
				return m.Invoke (target, args);
			} catch (TargetInvocationException e) {
				LogException (e.InnerException);
				return null;
			}
		}

		internal static void LogException (Exception e)
		{
			Debug.Log (e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		// A method of that name declared on the script's class or a base class, public or not.
		internal static MethodInfo FindMethod (Type type, string methodName)
		{
			string key = type.FullName + ":" + methodName;
			MethodInfo found;
			if (!methods.TryGetValue (key, out found)) {
				for (Type t = type; found == null && t != null && t != typeof (MonoBehaviour); t = t.BaseType) {
					foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (m.Name == methodName && found == null) {
							found = m;
						}
					}
				}
				methods[key] = found;
			}
			return found;
		}

		internal static void DestroyLater (Object obj, float t)
		{
			destroys.Add (new KeyValuePair<Object, double> (obj, t <= 0f ? double.MinValue : time + t));
		}

		internal static void StopInactiveCoroutines ()
		{
			routines.RemoveAll (c => !c.owner.IsAlive || !c.owner.gameObject.activeInHierarchy);
		}
	}
}
