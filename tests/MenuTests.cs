/*
 * Each test loads scene 0 through Host, steps frames, clicks screen points and then checks
 * PlayerPrefs, saveme fields, AudioListener.volume or the items Host recorded as drawn.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene 0: main_menu's jobs, clicked at the places it draws its buttons on a 1024 x 768 screen.</summary>
public class MenuTests : Game {
	[Fact]
	public void LaunchReadsSavedChoicesAndTurnsSoundOnFirst() {
		Host.Load(0);
		Frames(1);
		// A first launch stores the first-launch flag and a sound volume of 1 and mirrors that
		// volume into saveme.
		Assert.Equal((1, 1f, 1f), (PlayerPrefs.GetInt("firsr_launch"), PlayerPrefs.GetFloat("volume_sound"), saveme.volume_sound));
		PlayerPrefs.SetInt("save_level", 2);
		PlayerPrefs.SetInt("monets", 7);
		PlayerPrefs.SetInt("open_levels", 3);
		PlayerPrefs.SetFloat("volume_sound", 0);
		PlayerPrefs.file = PlayerPrefs.file;
		Host.Load(0);
		Frames(1);
		// The second load reads the saved level, coins, open levels and volume back into saveme
		// and applies volume 0 to the listener.
		Assert.Equal((2, 7, 3, 0f), (saveme.save_level, saveme.monets, saveme.open_levels, saveme.volume_sound));
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void SoundButtonSavesChoiceInMenuAndPause() {
		Host.Load(0);
		Frames(1);
		// The bottom-right corner is the sound toggle: from 1 it saves 0 and swaps to the other
		// icon.
		Click(1000, 740);
		Frames(1);
		Assert.Equal((0f, 0f, 0, 1), (PlayerPrefs.GetFloat("volume_sound"), AudioListener.volume, Drawn("volume_e"), Drawn("volume_d")));
		Level();
		Click(10, 10);
		// Inside the level, the same corner after the top-left click flips sound back to 1.
		Click(1000, 740);
		Assert.Equal((1f, 1f), (PlayerPrefs.GetFloat("volume_sound"), AudioListener.volume));
	}

	[Fact]
	public void PlayShowsOneTileWhenNoneSavedAndLoadsIt() {
		Host.Load(0);
		Frames(1);
		Click(100, 330);
		Frames(1);
		Assert.Equal((1, 0, 1), (Drawn("1"), Drawn("2"), Drawn("bank_empty")));
		Click(100, 700);
		Frames(1);
		Assert.Equal((1, 0), (Drawn("play"), Drawn("1")));
		Click(100, 330);
		Click(100, 100);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains(Host.objects, o => o.name == "player");
	}

	[Fact]
	public void TileArtFollowsSavedRating() {
		PlayerPrefs.SetInt("open_levels", 5);
		// Levels 1 to 4 get ratings 0 to 3, level 5 gets 7, so 7 must show the same art as 3.
		for (int level = 1; level <= 5; level++) PlayerPrefs.SetInt("level" + level, level == 5 ? 7 : level - 1);
		Host.Load(0);
		Frames(1);
		Click(100, 330);
		Frames(1);
		string[] tiles = Host.drawn.Where(d => d.kind == "Button" && d.text.StartsWith("bank")).Select(d => d.text).ToArray();
		Assert.Equal(new[] { "bank_empty", "bank_1", "bank_2", "bank_3", "bank_3" }, tiles);
		Assert.Equal(1, Drawn("5"));
	}

	[Fact]
	public void CreditsShowFourPagesOfThreeSecondsThenMenu() {
		Host.Load(0);
		Frames(1);
		Click(100, 400);
		List<(string page, int frames)> pages = new List<(string, int)> { (string.Join(" ", Host.drawn.Skip(6).Select(d => d.text)), 1) };
		// Over 13 seconds at 60 frames each, consecutive frames with identical drawn text merge
		// into one page.
		for (int f = 0; f < 60 * 13; f++) {
			Host.Frame();
			string page = string.Join(" ", Host.drawn.Select(d => d.text));
			if (page == pages.Last().page) pages[pages.Count - 1] = (page, pages.Last().frames + 1);
			else pages.Add((page, 1));
		}
		Assert.Equal(new[] { "Programming: Daltelix Landenia", "Graphics and FX Daltelix Landenia", "Music Ben Hollis", "Music Nils Berg" }, pages.Take(4).Select(p => p.page));
		// Three seconds is 180 frames, with two frames of slack.
		Assert.All(pages.Take(4), p => Assert.InRange(p.frames, 180, 182));
		Assert.StartsWith("name", pages.Last().page);
	}

	[Fact]
	public void StoreButtonOpensStorePage() {
		// The store button prints a window.open call, so stdout is captured and restored even if
		// loading throws.
		TextWriter console = Console.Out;
		StringWriter page = new StringWriter();
		Console.SetOut(page);
		try {
			Host.Load(0);
			Frames(1);
			Click(100, 490);
		}
		finally { Console.SetOut(console); }
		Assert.StartsWith("window.open(https://play.google.com/store/apps/details?id=", page.ToString());
	}
}
