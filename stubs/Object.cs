// Stand-in for the Unity engine (old 3.x/4.x API), not the engine: objects, components and
// scripts, with only the members that the game's scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		internal bool destroyed;
		internal int id = ++lastId;
		static int lastId;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		/// <summary>Destroyed at once, so the object compares equal to null from here on.</summary>
		public static void Destroy(Object obj)
		{
			// Unity destroys the object only after the current Update loop and sends it OnDestroy;
			// this stub sends no message at all.
			if (obj == null)
				return;
			GameObject gameObject = obj as GameObject;
			if ((object)gameObject != null)
			{
				Engine.objects.Remove(gameObject);
				gameObject.transform.parent = null;
				foreach (Transform child in gameObject.transform.children.ToArray())
					Destroy(child.gameObject);
				foreach (Component component in gameObject.components)
					component.destroyed = true;
			}
			Component comp = obj as Component;
			if ((object)comp != null)
				comp.gameObject.components.Remove(comp);
			obj.destroyed = true;
		}

		/// <summary>Copies the GameObject of original with its components and children.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component component = original as Component;
			GameObject copy = Copy(component != null ? component.gameObject : (GameObject)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.eulerAngles = Transform.EulerOf(Matrix4x4.TRS(Vector3.zero, rotation, Vector3.one));
			return component != null ? copy.GetComponent(component.GetType()) : copy;
		}

		static GameObject Copy(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.active = source.active;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				if (component is Transform)
					continue;
				// MemberwiseClone copies fields shallowly, so a clone's references still point at
				// the original's objects and lists; Unity copies serialized fields and redirects
				// references inside the copied hierarchy to the copies.
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				clone.id = ++lastId;
				clone.awoken = clone.started = false;
				copy.components.Add(clone);
			}
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return id;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public string tag = "Untagged";
		public int layer;
		/// <summary>The object's own flag; it runs only while its parents are active too.</summary>
		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		internal bool live
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.live); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		/// <summary>Finds an active object by name.</summary>
		public static GameObject Find(string name)
		{
			// Only the name is compared; Unity's GameObject.Find also takes a path such as a
			// parent's name, a slash and a child's name.
			return Engine.objects.Find(o => o.name == name && o.live);
		}

		internal Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>The class is looked up by name in the engine and in the game's scripts.</summary>
		public Component AddComponent(string className)
		{
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(className) ?? assembly.GetType("UnityEngine." + className);
				if (type != null && typeof(Component).IsAssignableFrom(type))
					return AddComponent(type);
			}
			return null;
		}

		internal Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		/// <summary>The old shortcut for the GameObject's own active flag.</summary>
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

		public bool CompareTag(string tag)
		{
			return gameObject.CompareTag(tag);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public GUIText guiText { get { return gameObject.guiText; } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: changing it sends no OnEnable or OnDisable, as Unity does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine up to its first yield now; the frames run the rest.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			coroutine.Resume();
			if (!coroutine.done)
				Engine.coroutines.Add(coroutine);
			return coroutine;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		/// <summary>Calls the method by name after time seconds, then every repeatRate seconds (scaled time).</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Invocation { owner = this, method = methodName, next = Time.now + time, rate = repeatRate });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal bool done;
		double resumeAt;
		int frame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		/// <summary>null waits for the next frame, WaitForSeconds for that much scaled time.</summary>
		internal bool ready
		{
			get { return Time.frameCount > frame && Time.now >= resumeAt; }
		}

		internal void Resume()
		{
			if (!routine.MoveNext())
			{
				done = true;
				return;
			}
			// Any yielded value other than WaitForSeconds waits one frame, so a yielded Coroutine
			// here does not wait for that routine to finish as in Unity.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = wait != null ? Time.now + wait.seconds : 0;
			frame = Time.frameCount;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	internal sealed class Invocation
	{
		internal MonoBehaviour owner;
		internal string method;
		internal double next;
		internal float rate;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		Vector3 euler;

		/// <summary>Children follow their parent's position; rotation and scale are each object's own.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				// Unity keeps the world position when the parent changes; here localPosition
				// stays, so the world position shifts with the new parent's position.
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles
		{
			get { return euler; }
			// The angles are kept as set, brought into 0..360; Unity stores a rotation and may
			// read back a different triple for the same turn.
			set { euler = new Vector3(Angle(value.x), Angle(value.y), Angle(value.z)); }
		}

		public Vector3 localEulerAngles
		{
			get { return eulerAngles; }
		}

		public Vector3 forward
		{
			get { return Rotation(euler).MultiplyVector(Vector3.forward); }
			set
			{
				value.Normalize();
				eulerAngles = new Vector3(-Mathf.Asin(value.y) * Mathf.Rad2Deg, Mathf.Atan2(value.x, value.z) * Mathf.Rad2Deg, 0);
			}
		}

		public void Translate(Vector3 translation)
		{
			position = position + Rotation(euler).MultiplyVector(translation);
		}

		/// <summary>Turns about the object's own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			euler = EulerOf(Rotation(euler) * Rotation(new Vector3(xAngle, yAngle, zAngle)));
		}

		internal Matrix4x4 localToWorldMatrix
		{
			// Scale is left out, unlike Unity's localToWorldMatrix.
			get { return Rotation(euler).Translated(position); }
		}

		static float Angle(float degrees)
		{
			degrees %= 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}

		/// <summary>The engine's order: z, then x, then y.</summary>
		internal static Matrix4x4 Rotation(Vector3 euler)
		{
			float sx = Mathf.Sin(euler.x * Mathf.Deg2Rad), cx = Mathf.Cos(euler.x * Mathf.Deg2Rad);
			float sy = Mathf.Sin(euler.y * Mathf.Deg2Rad), cy = Mathf.Cos(euler.y * Mathf.Deg2Rad);
			float sz = Mathf.Sin(euler.z * Mathf.Deg2Rad), cz = Mathf.Cos(euler.z * Mathf.Deg2Rad);
			return Matrix4x4.Rows(
				cy * cz + sy * sx * sz, -cy * sz + sy * sx * cz, sy * cx, 0,
				cx * sz, cx * cz, -sx, 0,
				-sy * cz + cy * sx * sz, sy * sz + cy * sx * cz, cy * cx, 0,
				0, 0, 0, 1);
		}

		internal static Vector3 EulerOf(Matrix4x4 m)
		{
			float x = Mathf.Asin(Mathf.Clamp(-m[1, 2], -1, 1));
			return new Vector3(Angle(x * Mathf.Rad2Deg), Angle(Mathf.Atan2(m[0, 2], m[2, 2]) * Mathf.Rad2Deg), Angle(Mathf.Atan2(m[1, 0], m[1, 1]) * Mathf.Rad2Deg));
		}
	}
}
