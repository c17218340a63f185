// The stand-in for the Unity engine: the host's part, not Unity's API. The scene's objects, a builder per
// level, clicks and axes, and the frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public record Drawn(string kind, Rect rect, string text);
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		/// <summary>What the GUI drew in the last pass: the screen.</summary>
		public static readonly List<Drawn> drawn = new List<Drawn>();
		internal static readonly List<(GameObject obj, float due)> destroys = new List<(GameObject, float)>();
		static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();

		/// <summary>Empties the scene and runs the level's builder.</summary>
		public static void Load(int level) {
			objects.Clear();
			destroys.Clear();
			overlaps.Clear();
			drawn.Clear();
			Application.loadedLevel = level;
			levels[level]();
		}

		/// <summary>A click at a GUI point (top-left origin) for the next frame.</summary>
		public static void Click(float x, float y) {
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.down = true;
		}

		public static void Axis(string name, float value) { Input.axes[name] = value; }

		/// <summary>The components of the scene's active objects.</summary>
		internal static IEnumerable<Component> Active() {
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components);
		}

		static List<MonoBehaviour> Behaviours() { return Active().OfType<MonoBehaviour>().ToList(); }

		/// <summary>Calls a message by name, private or not, as Unity sends them; inactive or destroyed objects get none.</summary>
		static void Send(MonoBehaviour b, string message, object arg = null) {
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && b.gameObject.activeSelf && objects.Contains(b.gameObject)) m.Invoke(b, arg == null ? null : new[] { arg });
		}

		static bool Overlap(Collider a, Collider b) {
			for (int i = 0; i < 3; i++)
				if (Math.Abs(a.transform.position[i] - b.transform.position[i]) >= (a.size[i] + b.size[i]) / 2) return false;
			return true;
		}

		static void Touch((Collider a, Collider b) pair, string message) {
			foreach (MonoBehaviour m in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, message, pair.b);
			foreach (MonoBehaviour m in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, message, pair.a);
		}

		/// <summary>One frame: time, Start, physics and triggers, Update, OnGUI, then due destroys and a pending load.</summary>
		public static void Frame() {
			float dt = Time.timeScale / 60;
			Time.time += dt;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started)) { b.started = true; Send(b, "Start"); }
			foreach (Rigidbody r in Active().OfType<Rigidbody>()) {
				r.velocity = r.velocity + r.force * (dt / r.mass);
				r.force = Vector3.zero;
				Vector3 step = r.velocity * dt;
				if ((r.constraints & RigidbodyConstraints.FreezePositionX) != 0) step.x = 0;
				if ((r.constraints & RigidbodyConstraints.FreezePositionZ) != 0) step.z = 0;
				r.transform.position = r.transform.position + step;
			}
			Collider[] cs = Active().OfType<Collider>().ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cs.Length; i++)
				for (int j = i + 1; j < cs.Length; j++)
					if ((cs[i].isTrigger || cs[j].isTrigger) && Overlap(cs[i], cs[j])) now.Add((cs[i], cs[j]));
			foreach ((Collider, Collider) p in now.Except(overlaps).ToList()) Touch(p, "OnTriggerEnter");
			foreach ((Collider, Collider) p in overlaps.Except(now).ToList()) Touch(p, "OnTriggerExit");
			overlaps = now;
			foreach (MonoBehaviour b in Behaviours()) Send(b, "Update");
			drawn.Clear();
			foreach (MonoBehaviour b in Behaviours()) Send(b, "OnGUI");
			Input.down = GUI.taken = false;
			foreach ((GameObject, float) d in destroys.Where(d => d.due <= Time.time).ToList()) { objects.Remove(d.Item1); destroys.Remove(d); }
			if (Application.pending >= 0) { int level = Application.pending; Application.pending = -1; Load(level); }
		}
	}
}
