// The example host, doing Unity's part: it builds scene 0 (the main menu) and level 1 in code, with blank
// placeholder textures, loads scene 0 and runs frames on commands typed one a line:
// click X Y (a click at that GUI point, then a frame), axis H V (the Horizontal and Vertical axes),
// frames N. After each it prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Blank textures carry only a size and a name; the GUI stub records an image control by that
	/// name, so these names are what Show prints for each drawn button or label.
	/// </summary>
	static Texture2D Tex(string name, int width, int height) { return new Texture2D(width, height) { name = name }; }

	/// <summary>A drawn object on the x-z plane.</summary>
	static GameObject Make(string name, float x, float z) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, z);
		// Show lists only active objects whose renderer is enabled, so this Renderer is what makes
		// the object appear there.
		o.AddComponent<Renderer>();
		return o;
	}

	/// <summary>A drawn object with a trigger box, tagged.</summary>
	static GameObject Box(string name, float x, float z, string tag = "Untagged") {
		GameObject o = Make(name, x, z);
		o.tag = tag;
		// Trigger messages are raised only for pairs where at least one collider is a trigger, so
		// each box meets the player's plain collider. With the default size of 1, the player at x
		// 3.6 still overlaps the checkpoint at 3, because their centres are less than 1 apart.
		o.AddComponent<Collider>().isTrigger = true;
		return o;
	}

	public static void Register() {
		// Host.Load and a pending Application.LoadLevel look builders up by level index. Main and
		// the tests register them before any load; an index with no builder makes the dictionary
		// throw KeyNotFoundException.
		Host.levels[0] = Menu;
		Host.levels[1] = Level;
	}

	public static void Menu() {
		GameObject o = new GameObject("menu");
		o.AddComponent<AudioSource>();
		main_menu m = o.AddComponent<main_menu>();
		m.name = Tex("name", 512, 128);
		m.play = Tex("play", 256, 64);
		m.about = Tex("about", 256, 64);
		m.exit = Tex("exit", 256, 64);
		m.back = Tex("back", 256, 64);
		m.gplay = Tex("gplay", 256, 64);
		m.volume_e = Tex("volume_e", 64, 64);
		m.volume_d = Tex("volume_d", 64, 64);
		m.bank_empty = Tex("bank_empty", 256, 256);
		m.bank_1 = Tex("bank_1", 256, 256);
		m.bank_2 = Tex("bank_2", 256, 256);
		m.bank_3 = Tex("bank_3", 256, 256);
		m.label = new GUIStyle();
		m.click = new AudioClip { name = "click" };
	}

	/// <summary>The player rolls along +x past each object; the platform, the box and the laser lie beside its path.</summary>
	public static void Level() {
		GameObject player = Make("player", 0, 0);
		player.tag = "Player";
		player.AddComponent<Collider>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<ControlGG>();
		player.AddComponent<RespawnGG>();

		GameObject o = new GameObject("ingame");
		o.AddComponent<AudioSource>();
		InGame ing = o.AddComponent<InGame>();
		ing.MenuBut = Tex("MenuBut", 64, 64);
		ing.MenuExit = Tex("MenuExit", 300, 64);
		ing.MenuReply = Tex("MenuReply", 300, 64);
		ing.volume_e = Tex("volume_e", 64, 64);
		ing.volume_d = Tex("volume_d", 64, 64);
		ing.heart = Tex("heart", 32, 32);
		ing.clik = new AudioClip { name = "clik" };
		o = new GameObject("fps");
		o.AddComponent<GUIText>();
		o.AddComponent<fps>();
		camera rig = new GameObject("rig").AddComponent<camera>();
		rig.cam = rig.transform;
		rig.target = player.transform;
		Make("shadow", 0, 0).AddComponent<shadow_gg>().gg = player;

		Box("checkpoint", 3, 0, "Checkpoint");
		o = Box("crate", 6, 0);
		o.AddComponent<Rigidbody>();
		o.AddComponent<kerp>();
		custom c = Box("switch", 9, 0).AddComponent<custom>();
		c.StoneTexture = Tex("StoneTexture", 64, 64);
		c.BoxTexture = Tex("BoxTexture", 64, 64);
		c.IceTexture = Tex("IceTexture", 64, 64);
		o = Box("coin", 12, 0);
		o.AddComponent<AudioSource>();
		monetka coin = o.AddComponent<monetka>();
		coin.sound = new AudioClip { name = "coin" };
		coin.part = Make("particle", 12, 0);
		Box("float", 15, 0).AddComponent<plav_box>();
		Box("hint", 18, 0).AddComponent<lev_box>();
		// The water has no collider, so it raises no trigger messages; an entering object overlaps
		// the pool box built at the same spot.
		Make("water", 21, 0).AddComponent<water>();
		o = Box("pool", 21, 0);
		o.AddComponent<AudioSource>();
		o.AddComponent<water_bulk>().brizg = Make("splash", 21, 0);
		o = Box("portal", 24, 0);
		o.AddComponent<AudioSource>();
		o.AddComponent<portal>().obj = Make("portal exit", 30, 6);

		Box("platform", 0, -4).AddComponent<gplatform>().ing = ing;
		// The bridges lie 3 units on either side of the platform at the same z. Size-1 boxes
		// overlap once their centres are within 1, so the platform meets a bridge when its x
		// passes 2 or -2.
		Box("bridge", -3, -4, "Platform_birdge");
		Box("bridge", 3, -4, "Platform_birdge");
		o = Box("pushbox", 6, -4);
		o.AddComponent<Rigidbody>();
		o.AddComponent<respbox>();

		o = new GameObject("laser");
		o.transform.position = new Vector3(0, 0, 10);
		laser beam = o.AddComponent<laser>();
		beam.mode = 2;
		beam.point = new Vector3[50];
		// LineRenderer derives from Renderer, so GetComponent<Renderer> finds it. Show therefore
		// lists the laser together with its beam points, although no plain Renderer was added.
		beam.l_laser = o.AddComponent<LineRenderer>();
		laser_hit mirror = Box("mirror", 4, 10, "LaserHit").AddComponent<laser_hit>();
		mirror.mode = 3;
		// The stub camera looks straight down from 10 above the mirror. A click at the screen
		// centre (512, 384) gives an offset of 0, so the ray starts at (4, 10, 10) and enters the
		// mirror's box at y 0.5, 9.5 along.
		mirror.cam = new GameObject("eye").AddComponent<Camera>();
		mirror.cam.transform.position = new Vector3(4, 10, 10);
		Box("wall", 4, 14);
	}

	/// <summary>
	/// Prints the level, then the controls of the last OnGUI pass, then the drawn objects; rotation
	/// is added only when w isn't 1, as with Euler(0, 0, 0).
	/// </summary>
	static void Show() {
		Console.WriteLine("level " + Application.loadedLevel);
		foreach (Host.Drawn d in Host.drawn)
			Console.WriteLine("  {0} {1} at {2} {3} {4}x{5}", d.kind, d.text, d.rect.x, d.rect.y, d.rect.width, d.rect.height);
		foreach (GameObject o in Host.objects.Where(o => o.activeSelf && o.renderer != null && o.renderer.enabled)) {
			LineRenderer line = o.renderer as LineRenderer;
			Quaternion q = o.transform.rotation;
			string turned = q.w == 1 ? "" : string.Format(" turned ({0:F2}, {1:F2}, {2:F2}, {3:F2})", q.x, q.y, q.z, q.w);
			Console.WriteLine("  " + o.name + " " + o.transform.position + turned + (line == null ? "" : " beam " + string.Join(" ", line.positions)));
		}
	}

	public static void Main() {
		// Command parsing and Show's rect numbers use the current culture; with the invariant
		// culture, 1.5 reads and prints with a dot on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Register();
		Host.Load(0);
		Host.Frame();
		Show();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float a = 0, b = 0;
			bool two = w.Length == 3 && float.TryParse(w[1], out a) && float.TryParse(w[2], out b);
			// Input.down is cleared at the end of every frame, so a click runs one frame at once.
			// Axis values stay in Input.axes until set again, and the axis command runs no frame.
			if (two && w[0] == "click") { Host.Click(a, b); Host.Frame(); }
			else if (two && w[0] == "axis") { Host.Axis("Horizontal", a); Host.Axis("Vertical", b); }
			else if (w.Length == 2 && w[0] == "frames" && int.TryParse(w[1], out int n)) { for (int i = 0; i < n; i++) Host.Frame(); }
			else { Console.WriteLine("can't read: " + line); continue; }
			Show();
		}
	}
}
