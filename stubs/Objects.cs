// Stand-in for the Unity engine's objects (UnityEngine): game objects, components, behaviours,
// transforms and the GUI, sound and physics components, keeping the values they are given. Only
// the members that the game's scripts call; Host.cs runs them as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Only a GameObject can be cloned in this stub, and passing a component fails the cast,
		/// whereas Unity's Instantiate also clones a component together with its object.
		/// </summary>
		public static Object Instantiate(Object original) { return Host.Clone((GameObject)original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Host.Clone((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object o) { Destroy(o, 0); }
		public static void Destroy(Object o, float seconds) { Host.timers.Add(new Host.Timer { left = seconds, destroy = o }); }

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? ((Component)o).gameObject;
			g.transform.Root.gameObject.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject g in Host.Scene())
				foreach (Component c in g.components)
					if (c is T t) return t;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, asset;
		bool active = true;
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { owner = this };
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool InScene { get { return !destroyed && !transform.Root.gameObject.asset; } }

		public void SetActive(bool value)
		{
			active = value;
			if (value) Host.Wake(this);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject g in Host.Scene())
				if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject g in Host.Scene())
				if (g.tag == tag && g.activeInHierarchy) return g;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { owner = this };
			components.Add(c);
			Host.Wake(this);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject g in transform.Tree())
				foreach (Component c in g.components)
					if (c is T t) found.Add(t);
			return found.ToArray();
		}

		public void SendMessage(string method, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Host.Call(c, method, value);
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public virtual Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return owner.GetComponentsInChildren<T>(); }
		public GUITexture guiTexture { get { return owner.guiTexture; } }
		public GUIText guiText { get { return owner.guiText; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public AudioSource audio { get { return owner.audio; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public void Invoke(string method, float seconds) { InvokeRepeating(method, seconds, -1); }

		public void InvokeRepeating(string method, float seconds, float repeat)
		{
			Host.timers.Add(new Host.Timer { owner = this, left = seconds, repeat = repeat, method = method });
		}

		public void StartCoroutine(IEnumerator routine) { Host.Resume(new Host.Timer { owner = this, routine = routine }); }

		public static void print(object message) { Console.WriteLine(message); }
	}

	/// <summary>Position, scale and rotation; a child's position follows its parent's.</summary>
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		Vector3 localPosition;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public override Transform transform { get { return this; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 position { get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; } set { localPosition = parentTransform is null ? value : value - parentTransform.position; } }
		internal Transform Root { get { return parentTransform is null ? this : parentTransform.Root; } }

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform is not null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (parentTransform is not null) parentTransform.children.Add(this);
			}
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, flat) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		internal IEnumerable<GameObject> Tree()
		{
			yield return owner;
			foreach (Transform child in children.ToArray())
				foreach (GameObject g in child.Tree()) yield return g;
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	/// <summary>Draws nothing: keeps its texture, inset and colour, and answers where it would be on screen.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		/// <summary>
		/// This is a field here, so color.a can be set in place; in Unity it is a property, and
		/// assigning color.a through it does not compile.
		/// </summary>
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y,
				pixelInset.width + s.x * Screen.width, pixelInset.height + s.y * Screen.height);
		}

		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = new Color(1, 1, 1, 1);
	}

	/// <summary>Plays nothing: remembers whether it was told to play.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component { }

	public class Camera : Behaviour
	{
		public float[] layerCullDistances = new float[32];
	}

	public enum RigidbodyInterpolation { None, Interpolate }

	/// <summary>No physics runs: the body keeps what it is given.</summary>
	public class Rigidbody : Component
	{
		public float mass = 1, maxAngularVelocity = 7;
		public RigidbodyInterpolation interpolation;
		/// <summary>
		/// Both forces are ignored in this stub; in Unity they move the body.
		/// </summary>
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier) { }
		public void AddRelativeTorque(float x, float y, float z) { }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public GameObject gameObject { get; }
		public Collision(GameObject other) { gameObject = other; }
	}

	public static class Application
	{
		internal static string next;
		public static string loadedLevelName { get; internal set; }
		public static RuntimePlatform platform { get; internal set; }
		public static void LoadLevel(string name) { next = name; }
		/// <summary>
		/// Fixed at 1 in this stub; in Unity it reports streaming progress, which stays below 1
		/// until the level has been streamed.
		/// </summary>
		public static float GetStreamProgressForLevel(string name) { return 1; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static Object Load(string path) { return assets.TryGetValue(path, out Object o) ? o : null; }
	}
}
