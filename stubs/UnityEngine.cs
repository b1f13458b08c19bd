// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which can't be had here: only what
// the game's scripts, the example and the tests call, each doing its work in a small way. Engine is the
// host's side: the loaded objects and Unity's frame loop, run by Engine.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Removes only a GameObject, and at once; Unity waits until the current frame's updates
		/// have finished, and also destroys a component passed to it, which this stub leaves in
		/// place.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.scene.Remove(obj as GameObject);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			// Copies only a GameObject's own tag, place, turn and a shallow copy of each
			// component. Unity also copies the object's children and accepts a component to clone.
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			foreach (Component component in source.components)
				copy.Add((Component)component.MemberwiseClone());
			return copy as T;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public static GameObject Find(string name)
		{
			// Matches the whole name only; Unity also accepts a path with slashes.
			return Engine.scene.FirstOrDefault(found => found.activeSelf && found.name == name);
		}

		public void SetActive(bool value)
		{
			// Only sets the flag; Unity also sends OnEnable or OnDisable to the object's scripts.
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			component.started = false;
			components.Add(component);
			Engine.Call(component, "Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component component in components.ToList())
				received |= Engine.Call(component, methodName, value);
			// This stub throws MissingMethodException when nothing receives the message; Unity
			// logs an error instead.
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;

		// As in Unity, a new parent keeps the world position and turn; the child then follows the parent.
		public Transform parent
		{
			get { return parentTransform; }
			set { Vector3 place = position; Quaternion turn = rotation; parentTransform = value; position = place; rotation = turn; }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Unity's order: z, then x, then y, in degrees.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
		}

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			float sin = (float)Math.Sin(degrees * Math.PI / 360);
			return new Quaternion(ax * sin, ay * sin, az * sin, (float)Math.Cos(degrees * Math.PI / 360));
		}

		public Vector3 eulerAngles
		{
			get
			{
				return new Vector3(Degrees(Math.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
					Degrees(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
					Degrees(Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
			}
		}

		static float Degrees(double radians)
		{
			return (float)((radians * 180 / Math.PI + 360) % 360);
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(turned.x, turned.y, turned.z);
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class Texture : Object
	{
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material own;

		public Material material { get { return own ?? (own = new Material()); } }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}

		public static void LoadLevel(string name)
		{
			// Sets only the name and drops at once every object not marked by DontDestroyOnLoad.
			// Unity also sets loadedLevel to the new scene's build index, which this stub leaves
			// as it was.
			Engine.scene.RemoveAll(loaded => !loaded.kept);
			loadedLevelName = name;
		}
	}

	public static class Input
	{
		// Set by the host: the left button held, and the mouse's move to the right this frame.
		public static bool mouseHeld;
		public static float mouseX;
		internal static bool heldLastFrame;

		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && heldLastFrame && !mouseHeld; }
		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? mouseX : 0; }
	}

	public static class Physics
	{
		internal static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

		public static void IgnoreLayerCollision(int layer1, int layer2)
		{
			ignored.Add((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return ignored.Contains((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value) { ints[key] = value; }
		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void Save() { } // kept in memory: nothing to write
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Engine
	{
		const float frame = 0.02f;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator body, double wake)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		static double time;

		// A prefab: an object held out of the scene, for Instantiate to copy.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		public static void Clear()
		{
			scene.Clear();
			routines.Clear();
			time = 0;
			Physics.ignored.Clear();
		}

		// Runs frames of 0.02 s for the given game time, each as Unity does: Start once before an object's first
		// frame, FixedUpdate, OnTriggerStay for overlapping colliders, Update, then the coroutines whose wait is over.
		public static void Step(float seconds)
		{
			for (int count = (int)Math.Round(seconds / frame); count > 0; count--)
			{
				// Every frame lasts exactly 0.02 s and runs FixedUpdate once. In Unity, deltaTime
				// varies from frame to frame, and FixedUpdate runs on its own timestep, from none
				// to several times a frame.
				Time.deltaTime = frame;
				foreach (Component component in Live())
					if (!component.started && scene.Contains(component.gameObject))
					{
						component.started = true;
						Call(component, "Start", null);
					}
				Each("FixedUpdate");
				foreach (Collider trigger in Live().OfType<Collider>().Where(live => live.isTrigger))
					foreach (Collider other in Live().OfType<Collider>())
						if (other.gameObject != trigger.gameObject && scene.Contains(trigger.gameObject)
							&& Vector3.Distance(trigger.transform.position, other.transform.position) <= trigger.radius + other.radius)
							trigger.gameObject.SendMessage("OnTriggerStay", other, SendMessageOptions.DontRequireReceiver);
				Each("Update");
				time += frame;
				Input.heldLastFrame = Input.mouseHeld;
				foreach (var routine in routines.Where(waiting => waiting.wake <= time + 1e-6).ToList())
				{
					routines.Remove(routine);
					if (scene.Contains(routine.owner.gameObject))
						Resume(routine.owner, routine.body);
				}
			}
		}

		static List<Component> Live()
		{
			return scene.Where(loaded => loaded.activeSelf).SelectMany(loaded => loaded.components).ToList();
		}

		static void Each(string methodName)
		{
			foreach (Component component in Live())
				if (component.started && scene.Contains(component.gameObject))
					Call(component, methodName, null);
		}

		internal static bool Call(Component component, string methodName, object value)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			if (method.Invoke(component, value == null ? null : new[] { value }) is IEnumerator routine)
				Resume((MonoBehaviour)component, routine);
			return true;
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator body)
		{
			if (body.MoveNext())
				routines.Add((owner, body, time + ((body.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
