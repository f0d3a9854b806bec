// Stand-in for the Unity engine: scripts' life cycle, coroutines, time and the frame loop (Player) that drives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	/// <summary>Base of the scripts: Awake, OnEnable/OnDisable, Start, Update and coroutines, run by Player.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;

		internal void Born()
		{
			awoken = started = live = false;
			Player.behaviours.Add(this);
		}

		/// <summary>Awake once the object is active; OnEnable/OnDisable when "active and enabled" changes.</summary>
		internal void Sync()
		{
			if (destroyed) return;
			bool act = gameObject.activeInHierarchy;
			if (act && !awoken)
			{
				awoken = true;
				Player.Call(this, "Awake");
				if (destroyed) return;
			}
			bool want = act && enabled;
			if (want != live)
			{
				live = want;
				Player.Call(this, want ? "OnEnable" : "OnDisable");
			}
			if (!act) Player.StopRoutines(this, null, true);
		}

		internal void Die()
		{
			if (live) { live = false; Player.Call(this, "OnDisable"); }
			if (awoken) Player.Call(this, "OnDestroy");
			Player.StopRoutines(this, null, true);
			Player.behaviours.Remove(this);
		}

		public Coroutine StartCoroutine(IEnumerator routine) => Player.Begin(this, routine, null);

		/// <summary>Stops the coroutines of this script that were started by this name.</summary>
		public void StopCoroutine(string methodName) => Player.StopRoutines(this, methodName, false);

		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction { }

	/// <summary>Yielded by a coroutine: resume once this much stand-in time has passed.</summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A running coroutine: a stack of IEnumerators and what the top one waits for.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly string name;
		internal bool done;
		internal int last;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		object wait;
		float until;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			this.owner = owner;
			this.name = name;
			stack.Push(routine);
		}

		/// <summary>Runs up to the next yield that must wait (null, WaitForSeconds, an unfinished WWW or Coroutine).</summary>
		internal void MoveOn()
		{
			last = Player.frame;
			while (!done)
			{
				if (wait is WWW w && !w.isDone || wait is Coroutine c && !c.done || wait is WaitForSeconds && Time.time < until) return;
				wait = null;
				var top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Player.Report(e); done = true; return; }
				if (done) return;
				if (!more)
				{
					stack.Pop();
					done = stack.Count == 0;
					continue;
				}
				var current = top.Current;
				if (current is IEnumerator inner) { stack.Push(inner); continue; }
				if (current is WaitForSeconds s) until = Time.time + s.seconds;
				wait = current is WWW || current is Coroutine || current is WaitForSeconds ? current : null;
				return;
			}
		}
	}

	/// <summary>Stand-in time: moves on by Player.Step at each frame.</summary>
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>
	/// The frame loop that the start and the tests drive, in place of the Unity player. A frame: Start of the scripts
	/// due (added before the frame), FixedUpdate, Update, LateUpdate of active enabled scripts, then one step of each
	/// coroutine; Time.time moves on by Step. Exceptions of scripts are printed and kept in Errors, and the frame goes on.
	/// </summary>
	public static class Player
	{
		/// <summary>Stand-in seconds per frame.</summary>
		public static float Step = 0.05f;

		/// <summary>Exceptions thrown by scripts (messages, coroutines) since the last Reset.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static int frame;

		/// <summary>Runs one frame.</summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = Step;
			Time.time += Step;
			var now = behaviours.ToArray();
			foreach (var b in now)
				if (b.live && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (var name in new[] { "FixedUpdate", "Update", "LateUpdate" })
				foreach (var b in now)
					if (b.live && b.started) Call(b, name);
			foreach (var r in routines.ToArray())
				if (!r.done && r.last != frame) r.MoveOn();
			routines.RemoveAll(r => r.done);
			Input.keysDown.Clear();
		}

		/// <summary>Runs frames as fast as it can for this much stand-in time; HTTP replies come in between frames.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds / Step); i < n; i++) { WWW.WaitPending(); Frame(); }
		}

		/// <summary>Runs frames keeping pace with the clock (a 60 second run lasts 60 seconds).</summary>
		public static void RunRealTime(float seconds)
		{
			var clock = Stopwatch.StartNew();
			for (int i = 1, n = (int)Math.Round(seconds / Step); i <= n; i++)
			{
				Frame();
				int wait = (int)(i * Step * 1000 - clock.ElapsedMilliseconds);
				if (wait > 0) Thread.Sleep(wait);
			}
		}

		/// <summary>Runs frames (as Run) until cond holds (true) or maxSeconds of stand-in time have passed (false).</summary>
		public static bool RunUntil(Func<bool> cond, float maxSeconds)
		{
			float end = Time.time + maxSeconds - Step / 2;
			while (!cond())
			{
				if (Time.time >= end) return false;
				WWW.WaitPending();
				Frame();
			}
			return true;
		}

		/// <summary>Forgets every object and script, the errors, Time, Input, Screen, Camera.main, Network, cached PlayerPrefs and Resources.assets.</summary>
		public static void Reset()
		{
			foreach (var g in objects)
			{
				g.destroyed = true;
				foreach (var c in g.components) c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
			Errors.Clear();
			frame = 0;
			Time.time = Time.deltaTime = 0;
			Input.Reset();
			Screen.width = 480;
			Screen.height = 800;
			Camera.main = null;
			Network.connectionTestResult = ConnectionTesterStatus.PublicIPIsConnectable;
			PlayerPrefs.Forget();
			Resources.assets.Clear();
		}

		internal static void Report(Exception e)
		{
			Console.WriteLine(e);
			Errors.Add(e);
		}

		internal static Coroutine Begin(MonoBehaviour b, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if (b.destroyed || !b.gameObject.activeInHierarchy)
			{
				Report(new InvalidOperationException("Coroutine couldn't be started because the game object '" + b.name + "' is inactive!"));
				return null;
			}
			var r = new Coroutine(b, routine, name);
			routines.Add(r);
			r.MoveOn();
			return r;
		}

		internal static void StopRoutines(MonoBehaviour b, string name, bool all)
		{
			foreach (var r in routines)
				if (ReferenceEquals(r.owner, b) && (all || r.name != null && r.name == name)) r.done = true;
		}

		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

		/// <summary>The script's method of this name (public or not, of its class or a base), taking the argument if one is given.</summary>
		static MethodInfo Method(Type type, string name, bool hasArg)
		{
			if (methods.TryGetValue((type, name, hasArg), out var m)) return m;
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(all).Where(x => x.Name == name && x.GetParameters().Length <= 1)
					.OrderBy(x => x.GetParameters().Length == (hasArg ? 1 : 0) ? 0 : 1).FirstOrDefault();
			return methods[(type, name, hasArg)] = m;
		}

		/// <summary>The script whose message (Start, Update, SendMessage...) is running: plug-in stand-ins answer the script that asked.</summary>
		public static MonoBehaviour Current { get; private set; }

		/// <summary>Calls a message method if the script has it; an IEnumerator result runs as a coroutine. False if there is no such method.</summary>
		internal static bool Call(MonoBehaviour b, string name, object value = null, bool hasArg = false, string routineName = null)
		{
			var m = Method(b.GetType(), name, hasArg);
			if (m == null) return false;
			var ps = m.GetParameters();
			object[] args = null;
			if (ps.Length == 1)
			{
				var p = ps[0];
				args = new[] { hasArg ? value : p.HasDefaultValue ? p.DefaultValue : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null };
			}
			var caller = Current;
			Current = b;
			try
			{
				if (m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine) Begin(b, routine, routineName);
			}
			catch (Exception e) { Report(e); }
			finally { Current = caller; }
			return true;
		}

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// <summary>The component class with this bare name in the loaded assemblies that use the engine.</summary>
		internal static Type TypeNamed(string name)
		{
			if (types.TryGetValue(name, out var found)) return found;
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (a != typeof(Component).Assembly && !a.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine")) continue;
				Type[] all;
				try { all = a.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types; }
				found = all.FirstOrDefault(t => t != null && t.Name == name && !t.IsAbstract && typeof(Component).IsAssignableFrom(t));
				if (found != null) return types[name] = found;
			}
			return null;
		}
	}
}
