// The stand-in for the Unity engine: objects and their components, written from the scripts' calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
		public static void Destroy(Object obj) { DestroyObject(obj, 0); }
		/// <summary>
		/// The cast means that destroying a component throws InvalidCastException here, unlike
		/// Unity, which removes just that component.
		/// </summary>
		public static void DestroyObject(Object obj, float t) { Host.destroys.Add(((GameObject)obj, Time.time + t)); }
		public static T FindObjectOfType<T>() where T : Object {
			return Host.Active().OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		/// <summary>The host's: a new object stands in the scene, with a transform.</summary>
		public GameObject(string name) { this.name = name; AddComponent<Transform>(); Host.objects.Add(this); }
		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new() { T c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		internal bool started;
		/// <summary>
		/// Writes to standard error, unlike Unity, where print logs to the console as Debug.Log
		/// does.
		/// </summary>
		public static void print(object message) { Console.Error.WriteLine(message); }
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.Euler(0, 0, 0);
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionZ = 8, FreezeRotation = 112 }

	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		internal Vector3 force;
		public void Sleep() { velocity = Vector3.zero; }
		public void AddForce(Vector3 f) { force = force + f; }
	}

	/// <summary>A box centred on its transform's position.</summary>
	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class LineRenderer : Renderer {
		public Vector3[] positions = new Vector3[0];
		public void SetVertexCount(int count) { Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class AudioClip : Object { }

	/// <summary>Keeps what was played, so a run can read it.</summary>
	public class AudioSource : Behaviour {
		public int plays;
		public readonly List<AudioClip> shots = new List<AudioClip>();
		/// <summary>
		/// Play only counts and PlayOneShot only records the clip; no sound plays, unlike Unity.
		/// </summary>
		public void Play() { plays++; }
		public void PlayOneShot(AudioClip clip) { shots.Add(clip); }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	/// <summary>Orthographic, looking straight down from its position; screen (0,0) is the bottom left.</summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public Ray ScreenPointToRay(Vector3 p) {
			float unit = orthographicSize / (Screen.height / 2f);
			Vector3 offset = new Vector3((p.x - Screen.width / 2f) * unit, 0, (p.y - Screen.height / 2f) * unit);
			return new Ray(transform.position + offset, new Vector3(0, -1, 0));
		}
	}

	public class Texture : Object {
		public int width;
		public int height;
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
}
