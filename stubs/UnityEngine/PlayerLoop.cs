// Stand-in for the Unity engine (UnityEngine): the player loop, run one frame at a time by the start and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Resumed coroutines wait exactly one frame whatever they yielded, because the yielded value
	/// is never read. Unity honours WaitForSeconds and other yield instructions.
	/// </summary>
	public static class PlayerLoop
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static int pendingLevel = -1;
		static readonly List<Routine> _routines = new List<Routine>();
		static readonly Dictionary<int, Action> _scenes = new Dictionary<int, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> _callbacks = new Dictionary<(Type, string), MethodInfo>();
		static TextWriter _output;

		// Where every printed line goes (default: standard output).
		public static TextWriter Output
		{
			get { return _output ?? Console.Out; }
			set { _output = value; }
		}

		// Set by Application.Quit.
		public static bool QuitRequested { get; internal set; }

		public static int FrameCount { get; private set; }

		public static void Print(string line)
		{
			Output.WriteLine(line);
		}

		public static void RegisterScene(int index, Action build)
		{
			_scenes[index] = build;
		}

		// Destroys every object not kept by DontDestroyOnLoad, then builds the scene.
		public static void LoadScene(int index)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.dontDestroy)
				{
					go.MarkDying();
					go.Kill();
				}
			}
			behaviours.RemoveAll(b => b.dead);
			if (!_scenes.TryGetValue(index, out Action build))
			{
				Print("error: no scene " + index);
				return;
			}
			try
			{
				build();
			}
			catch (Exception e)
			{
				Report(e, "scene " + index);
			}
		}

		// Input, Start (once), Update, coroutines, then destroys, a pending LoadLevel and the clock.
		public static void Frame()
		{
			Input.BeginFrame();
			MonoBehaviour[] current = behaviours.ToArray();
			foreach (MonoBehaviour b in current)
			{
				if (!b.started && Live(b))
				{
					b.started = true;
					if (Call(b, "Start") is IEnumerator steps)
					{
						Step(new Routine { owner = b, steps = steps }, true);
					}
				}
			}
			foreach (MonoBehaviour b in current)
			{
				if (b.started && Live(b))
				{
					Call(b, "Update");
				}
			}
			foreach (Routine r in _routines.ToArray())
			{
				if (r.owner.dead || r.owner.dying || !r.owner.gameObject.live)
				{
					_routines.Remove(r);
				}
				else if (r.frame < FrameCount)
				{
					Step(r, false);
				}
			}
			Object[] doomed = destroyQueue.ToArray();
			destroyQueue.Clear();
			foreach (Object o in doomed)
			{
				if (!o.dead)
				{
					o.Kill();
				}
			}
			behaviours.RemoveAll(b => b.dead);
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadScene(level);
			}
			FrameCount++;
			// Time.time moves a fixed 1/60 s per frame, so it reads 1.0 after 60 frames. In Unity
			// it follows the real clock.
			Time.time = FrameCount / 60f;
		}

		static bool Live(MonoBehaviour b)
		{
			return b.enabled && !b.dying && !b.dead && b.gameObject.live;
		}

		// Start/Update found by name on the class or a base class, public or not, without parameters.
		static object Call(MonoBehaviour b, string name)
		{
			Type type = b.GetType();
			if (!_callbacks.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				_callbacks[(type, name)] = method;
			}
			if (method == null)
			{
				return null;
			}
			try
			{
				return method.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, type.Name + "." + name);
				return null;
			}
		}

		static void Step(Routine r, bool first)
		{
			r.frame = FrameCount;
			bool more;
			try
			{
				more = r.steps.MoveNext();
			}
			catch (Exception e)
			{
				Report(e, r.owner.GetType().Name + " coroutine");
				more = false;
			}
			if (!more)
			{
				_routines.Remove(r);
			}
			else if (first)
			{
				_routines.Add(r);
			}
		}

		static void Report(Exception e, string where)
		{
			while (e is TargetInvocationException && e.InnerException != null)
			{
				e = e.InnerException;
			}
			StackFrame top = new StackTrace(e, true).GetFrame(0);
			MethodBase at = top?.GetMethod();
			string place = at == null ? string.Empty : " at " + at.DeclaringType?.Name + "." + at.Name + (top.GetFileLineNumber() > 0 ? " (" + Path.GetFileName(top.GetFileName()) + ":" + top.GetFileLineNumber() + ")" : string.Empty);
			Print("error: " + where + ": " + e.GetType().Name + ": " + e.Message + place);
		}
	}
}
