// The stand-in for the Unity engine: physics, time, screen, input, application, saved preferences and the GUI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit); }
		/// <summary>The nearest collider box whose entry lies ahead of the origin; a box holding the origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) {
			hit = default(RaycastHit);
			float best = float.MaxValue;
			foreach (Collider c in Host.Active().OfType<Collider>()) {
				float near = float.MinValue, far = float.MaxValue;
				for (int i = 0; i < 3; i++) {
					float o = origin[i], d = direction[i], lo = c.transform.position[i] - c.size[i] / 2, hi = lo + c.size[i];
					if (d == 0) { if (o < lo || o > hi) far = float.MinValue; continue; }
					near = Math.Max(near, Math.Min((lo - o) / d, (hi - o) / d));
					far = Math.Min(far, Math.Max((lo - o) / d, (hi - o) / d));
				}
				if (near <= far && near > 0 && near < best) {
					best = near;
					hit = new RaycastHit { point = origin + direction * near, collider = c, transform = c.transform };
				}
			}
			return best < float.MaxValue;
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen {
		public static int width => 1024;
		public static int height => 768;
	}

	public static class Input {
		internal static bool down;
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
	}

	public static class Application {
		internal static int pending = -1;
		public static int loadedLevel { get; internal set; }
		/// <summary>Done at the end of the frame.</summary>
		public static void LoadLevel(int index) { pending = index; }
		/// <summary>Prints the call as the page would get it.</summary>
		public static void ExternalCall(string functionName, params object[] args) { Console.WriteLine(functionName + "(" + string.Join(", ", args) + ")"); }
	}

	/// <summary>Kept in a small text file, one key and value a line, read at first use and written at each Set.</summary>
	public static class PlayerPrefs {
		static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".playerprefs");
		static Dictionary<string, string> values;
		/// <summary>The host's: the file the values are kept in; they are read from it anew at next use.</summary>
		public static string file { get => path; set { path = value; values = null; } }
		static Dictionary<string, string> Values() {
			return values ??= File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}
		static void Set(string key, float value) {
			Values()[key] = value.ToString(CultureInfo.InvariantCulture);
			File.WriteAllLines(path, values.Select(p => p.Key + " " + p.Value));
		}
		public static int GetInt(string key) { return (int)GetFloat(key); }
		public static float GetFloat(string key) { return Values().TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
	}

	public class GUIContent {
		public Texture image;
		public string text;
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text) { this.text = text; }
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		/// <summary>A plain measure: characters x fontSize / 2 wide, fontSize high.</summary>
		public Vector2 CalcSize(GUIContent content) { return new Vector2(content.text.Length * fontSize / 2f, fontSize); }
	}

	/// <summary>Draws nothing: each control is kept in Host.drawn for the frame.</summary>
	public static class GUI {
		public static Color backgroundColor;
		internal static bool taken;
		public static bool Button(Rect position, Texture image) { return Button(position, new GUIContent(image)); }
		/// <summary>True when this frame's click lies in the rect and no earlier control of the pass took it.</summary>
		public static bool Button(Rect r, GUIContent content) {
			Draw("Button", r, content);
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			if (!Input.down || taken || x < r.x || y < r.y || x >= r.x + r.width || y >= r.y + r.height) return false;
			return taken = true;
		}
		public static void Label(Rect position, Texture image) { Draw("Label", position, new GUIContent(image)); }
		public static void Label(Rect position, string text) { Draw("Label", position, new GUIContent(text)); }
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }
		static void Draw(string kind, Rect r, GUIContent c) { Host.drawn.Add(new Host.Drawn(kind, r, c.text ?? c.image?.name)); }
	}
}
