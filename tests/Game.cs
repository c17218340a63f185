using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh launch for each test: new saved preferences, time running, the menu in its first mode.</summary>
public abstract class Game {
	protected Game() {
		PlayerPrefs.file = Path.GetTempFileName();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Host.Axis("Horizontal", 0);
		Host.Axis("Vertical", 0);
		typeof(main_menu).GetField("mode", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		Scenes.Register();
	}

	protected static GameObject Find(string name) { return Host.objects.First(o => o.name == name); }

	protected static void Frames(int n) { for (int i = 0; i < n; i++) Host.Frame(); }

	protected static void Click(float x, float y) { Host.Click(x, y); Host.Frame(); }

	protected static int Drawn(string text) { return Host.drawn.Count(d => d.text == text); }

	/// <summary>Level 1 after its first frame, with the player put at an object.</summary>
	protected static GameObject Level(string at = null) {
		Host.Load(1);
		Frames(1);
		GameObject player = Find("player");
		if (at != null) player.transform.position = Find(at).transform.position;
		return player;
	}
}
