// Stand-in for the Unity engine's runtime, not the engine: the host builds its levels, hands in
// touches and clicks, and runs frames with Step. Each frame: time, Awake for objects that became
// active, Start before a script's first Update, physics, Update, InvokeRepeating, coroutines,
// OnPreCull on cameras, OnGUI, audio, then a level load that Application.LoadLevel asked for.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>The host's scenes by level index; each builds its objects in code.</summary>
		public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static int levelToLoad = -1;
		static readonly List<Touch> touches = new List<Touch>();
		static Vector2? click;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>What OnGUI drew in the last frame.</summary>
		public static IList<GUIRecord> drawn
		{
			get { return GUI.drawn; }
		}

		/// <summary>Starts the program afresh: the engine's settings back to their defaults, then level 0.</summary>
		public static void Launch()
		{
			Time.Reset();
			AudioListener.volume = 1;
			QualitySettings.level = QualitySettings.top;
			Input.acceleration = Vector3.zero;
			Load(0);
		}

		/// <summary>A finger for the next frame, in screen pixels from the bottom left.</summary>
		public static void Touch(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
		{
			touches.Add(new Touch { phase = phase, position = position, deltaPosition = deltaPosition, deltaTime = Time.frame });
		}

		/// <summary>A click for the next frame's OnGUI, in screen pixels from the top left.</summary>
		public static void Click(Vector2 position)
		{
			click = position;
		}

		public static void Step()
		{
			Time.Advance();
			Input.touches = touches.ToArray();
			touches.Clear();
			GUI.click = click;
			click = null;
			foreach (MonoBehaviour script in Scripts())
				if (!script.awoken && Live(script))
				{
					script.awoken = true;
					Send(script, "Awake");
				}
			foreach (MonoBehaviour script in Scripts())
				if (!script.started && script.enabled && Live(script))
				{
					script.started = true;
					Send(script, "Start");
				}
			Physics.Step();
			foreach (MonoBehaviour script in Scripts())
				if (script.started && script.enabled && Live(script))
					Send(script, "Update");
			foreach (Invocation invocation in invokes.ToArray())
			{
				if (invocation.owner.destroyed)
					invokes.Remove(invocation);
				else if (Live(invocation.owner) && Time.now >= invocation.next)
				{
					invocation.next += invocation.rate;
					Send(invocation.owner, invocation.method);
				}
			}
			// A coroutine ends with its script or when its object is switched off.
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (!Live(coroutine.owner))
					coroutines.Remove(coroutine);
				else if (coroutine.ready)
				{
					coroutine.Resume();
					if (coroutine.done)
						coroutines.Remove(coroutine);
				}
			}
			foreach (MonoBehaviour script in Scripts())
				if (script.enabled && Live(script) && script.camera != null && script.camera.enabled)
					Send(script, "OnPreCull");
			GUI.drawn.Clear();
			foreach (MonoBehaviour script in Scripts())
				if (script.enabled && Live(script))
				{
					GUI.Reset();
					Send(script, "OnGUI");
				}
			foreach (GameObject gameObject in objects.ToArray())
				if (gameObject.live)
					foreach (Component component in gameObject.components.ToArray())
						if (component is AudioSource)
							((AudioSource)component).Advance(Time.frame);
			if (levelToLoad >= 0)
				Load(levelToLoad);
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
				if (gameObject.live)
					foreach (Component component in gameObject.components)
						if (component is MonoBehaviour)
							scripts.Add((MonoBehaviour)component);
			return scripts;
		}

		static bool Live(MonoBehaviour script)
		{
			return !script.destroyed && script.gameObject.live;
		}

		/// <summary>Calls the script's method of that name, if it has one; an exception is logged and the frame goes on.</summary>
		internal static void Send(Component target, string message, object argument = null)
		{
			string key = target.GetType().FullName + "." + message;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
				methods[key] = method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		/// <summary>Every object goes; the statics of the scripts stay.</summary>
		static void Load(int level)
		{
			levelToLoad = -1;
			foreach (GameObject gameObject in objects.ToArray())
				Object.Destroy(gameObject);
			coroutines.Clear();
			invokes.Clear();
			Physics.Reset();
			levels[level]();
		}
	}
}
