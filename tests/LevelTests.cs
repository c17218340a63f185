/*
 * Drives level 1 through the stub's frame loop. Each test loads the level with Game.Level, mostly
 * moves the player by setting its position rather than by force, runs a counted number of
 * Host.Frame calls, and then reads transforms, rigidbodies, drawn controls and audio counters.
 * Trigger messages fire only on the frame an overlap starts or ends, so several tests move the
 * player away for one frame before putting it back, which gives a fresh OnTriggerEnter. While
 * timeScale is 1, each frame adds 1/60 to Time.time, so 60 frames are one second.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level 1's jobs: the player put where a roll would take it, every message sent by the frame loop.</summary>
public class LevelTests : Game {
	[Fact]
	public void PauseMenuStopsTimeThenReplyReloadsAndExitLeaves() {
		ControlGG gg = Level().GetComponent<ControlGG>();
		// (10, 10) lies on the pause button at the top left, in GUI coordinates with the origin at
		// the top left.
		Click(10, 10);
		Assert.Equal((0f, false), (Time.timeScale, gg.control));
		Click(10, 10);
		Assert.Equal((1f, true), (Time.timeScale, gg.control));
		Click(10, 10);
		Find("ingame").GetComponent<InGame>().lives = 1;
		Click(512, 450);
		// Find runs after the click's frame, in which the pending load cleared the scene and
		// rebuilt it, so it gets the new ingame object with its lives reset.
		Assert.Equal((1f, 3), (Time.timeScale, Find("ingame").GetComponent<InGame>().lives));
		// One frame lets the reloaded level run Start before the pause button is clicked again.
		Frames(1);
		Click(10, 10);
		Click(512, 350);
		Assert.Equal((1f, 0), (Time.timeScale, Application.loadedLevel));
	}

	[Fact]
	public void HudDrawsAHeartALifeAndTheFrameCount() {
		Level();
		Frames(130);
		Assert.Equal(3, Drawn("heart"));
		// The frame count must be drawn exactly once, and either 60 or 61 is accepted.
		Assert.Single(Host.drawn, d => d.text == "FPS: 60" || d.text == "FPS: 61");
		Assert.Matches("^FPS: 6[01]$", Find("fps").GetComponent<GUIText>().text);
		Find("ingame").GetComponent<InGame>().lives = 2;
		Frames(1);
		Assert.Equal(2, Drawn("heart"));
	}

	[Fact]
	public void AxesPushThePlayerOnlyWhileControlIsOn() {
		GameObject player = Level();
		Host.Axis("Horizontal", 1);
		Host.Axis("Vertical", -1);
		// Physics applies a force on the frame after Update adds it. Of these 10 frames, 9 apply
		// (1, 0, -1) at mass 1, so velocity x reaches 9/60 = 0.15.
		Frames(10);
		Assert.True(player.rigidbody.velocity.x > 0 && player.rigidbody.velocity.z < 0 && player.transform.position.x > 0 && player.transform.position.z < 0);
		player.GetComponent<ControlGG>().control = false;
		// This frame still applies the force added by the last Update, so the velocity is read
		// only after it.
		Frames(1);
		Vector3 velocity = player.rigidbody.velocity;
		Frames(10);
		Assert.Equal(velocity, player.rigidbody.velocity);
	}

	[Fact]
	public void FallReturnsToCheckpointAtEntryHeightLosingALife() {
		GameObject player = Level();
		player.transform.position = new Vector3(3.2f, 0.5f, 0.3f);
		Frames(1);
		player.transform.position = new Vector3(8, -11, 2);
		player.rigidbody.velocity = new Vector3(1, -1, 0);
		Frames(1);
		// The player returns to the checkpoint's x and z, keeps the height it had on entry, 0.5,
		// and stops.
		Assert.Equal((new Vector3(3, 0.5f, 0), Vector3.zero), (player.transform.position, player.rigidbody.velocity));
		Assert.Equal(2, Find("ingame").GetComponent<InGame>().lives);
	}

	[Fact]
	public void ModelSwitchTogglesStoneAndBoxOncePerStay() {
		GameObject player = Level("switch");
		custom sw = Find("switch").GetComponent<custom>();
		Frames(5);
		Assert.Equal((1, 0.3f, sw.BoxTexture), (player.GetComponent<ControlGG>().model, player.rigidbody.mass, player.renderer.material.mainTexture));
		// One frame away ends the overlap, so coming back counts as a new entry; staying 5 frames
		// toggled the model only once.
		player.transform.position = Vector3.zero;
		Frames(1);
		player.transform.position = sw.transform.position;
		Frames(5);
		Assert.Equal((0, 1f, sw.StoneTexture), (player.GetComponent<ControlGG>().model, player.rigidbody.mass, player.renderer.material.mainTexture));
	}

	[Fact]
	public void CrateBreaksUnderStoneOnly() {
		GameObject player = Level(), crate = Find("crate");
		player.GetComponent<ControlGG>().model = 1;
		player.transform.position = crate.transform.position;
		// The box model (1) on the crate for 200 frames leaves the crate's mass unchanged.
		Frames(200);
		Assert.Equal(1f, crate.rigidbody.mass);
		player.transform.position = Vector3.zero;
		Frames(1);
		player.GetComponent<ControlGG>().model = 0;
		player.transform.position = crate.transform.position;
		Frames(170);
		Assert.Equal(0.001f, crate.rigidbody.mass);
		// The crate is removed with a delay, so it is still in the scene at this point.
		Assert.Contains(crate, Host.objects);
		Frames(20);
		Assert.DoesNotContain(crate, Host.objects);
	}

	[Fact]
	public void CoinCountsOnceAndGoes() {
		GameObject player = Level("coin"), coin = Find("coin"), part = Find("particle");
		Frames(1);
		Assert.Equal((true, false), (part.activeSelf, coin.renderer.enabled));
		player.transform.position = Vector3.zero;
		Frames(1);
		player.transform.position = coin.transform.position;
		// The second entry adds nothing: the score stays at one coin's 5, and only one clip was
		// played.
		Frames(100);
		Assert.Equal(5, Find("ingame").GetComponent<InGame>().Score);
		Assert.Equal("coin", Assert.Single(coin.GetComponent<AudioSource>().shots).name);
		Frames(20);
		Assert.DoesNotContain(coin, Host.objects);
		Assert.DoesNotContain(part, Host.objects);
	}

	[Fact]
	public void PlatformTurnsAtEachBridgeAndHoldsWhilePaused() {
		Level();
		Transform platform = Find("platform").transform;
		// Returns the platform's change in x over one frame; 0.01 a frame is 0.6 a second.
		Func<float> step = () => { float x = platform.position.x; Frames(1); return platform.position.x - x; };
		Assert.Equal(0.01f, step(), 4);
		Frames(250);
		Assert.Equal(-0.01f, step(), 4);
		Frames(400);
		Assert.Equal(0.01f, step(), 4);
		Click(10, 10);
		// While paused, the platform does not move.
		Assert.Equal(0, step());
	}

	[Fact]
	public void FloatSinksToFiveBelowAndRisesOnceLeft() {
		GameObject player = Level("float");
		Transform box = Find("float").transform;
		Vector3 start = box.position;
		Frames(25);
		Assert.Equal(start, box.position);
		for (int f = 0; f < 300; f++) {
			Host.Frame();
			// Putting the player back on the box every frame keeps the overlap going as the box
			// sinks.
			player.transform.position = box.position;
		}
		// Compared to 1 decimal place.
		Assert.Equal(start.y - 5, box.position.y, 1);
		player.transform.position = Vector3.zero;
		Frames(60);
		Assert.Equal(start, box.position);
	}

	[Fact]
	public void PortalPutsPlayerBehindTargetStopped() {
		GameObject player = Level("portal");
		player.rigidbody.velocity = new Vector3(1, 0, 0);
		// After 3 frames the player still moves, so the transfer is delayed.
		Frames(3);
		Assert.NotEqual(0, player.rigidbody.velocity.x);
		Frames(5);
		// The player ends at (30, 0, 5), one unit back of the exit, stopped, with the portal's
		// sound played once.
		Assert.Equal((Find("portal exit").transform.position + Vector3.back, Vector3.zero), (player.transform.position, player.rigidbody.velocity));
		Assert.Equal(1, Find("portal").GetComponent<AudioSource>().plays);
	}

	[Fact]
	public void PushBoxLocksTheAxisAcrossItsMovementAndReturnsAfterFalling() {
		Level();
		GameObject box = Find("pushbox");
		Vector3 start = box.transform.position;
		box.rigidbody.velocity = new Vector3(3, 0, 1);
		Frames(30);
		// With motion mostly along x, z is frozen, so the host zeroes each z step; stopping frees
		// it, and motion mostly along z freezes x instead.
		Assert.Equal(RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation, box.rigidbody.constraints);
		box.rigidbody.velocity = Vector3.zero;
		Frames(40);
		Assert.Equal(RigidbodyConstraints.FreezeRotation, box.rigidbody.constraints);
		box.rigidbody.velocity = new Vector3(1, 0, 3);
		Frames(30);
		Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation, box.rigidbody.constraints);
		box.transform.position = new Vector3(6, -11, -4);
		Frames(1);
		Assert.Equal((start, Vector3.zero), (box.transform.position, box.rigidbody.velocity));
	}

	[Fact]
	public void LaserBeamBouncesOffMirrorsAndClicksTurnThem() {
		Level();
		LineRenderer line = Find("laser").GetComponent<LineRenderer>();
		// The beam meets the mirror's near face at x 3.5, turns to +z, and stops at the wall's
		// face at z 13.5.
		Assert.Equal(new[] { new Vector3(0, 0, 10), new Vector3(3.5f, 0, 10), new Vector3(3.5f, 0, 13.5f) }, line.positions);
		Transform mirror = Find("mirror").transform;
		Assert.Equal(Quaternion.Euler(90, 45, 0), mirror.rotation);
		// The screen centre maps to the eye camera's ray straight down onto the mirror, so each
		// click turns it between 45 and -45 degrees.
		Click(512, 384);
		Assert.Equal(Quaternion.Euler(90, -45, 0), mirror.rotation);
		Click(512, 384);
		Assert.Equal(Quaternion.Euler(90, 45, 0), mirror.rotation);
		Find("wall").transform.position = new Vector3(2, 0, 10);
		Frames(1);
		// An untagged wall placed on the path ends the beam at its near face, x 1.5, with no
		// bounce.
		Assert.Equal(new[] { new Vector3(0, 0, 10), new Vector3(1.5f, 0, 10) }, line.positions);
	}

	[Fact]
	public void HintShowsFromEntryUntilLeftAndTimeShown() {
		GameObject player = Level(), hint = Find("hint");
		Assert.False(hint.renderer.enabled);
		player.transform.position = hint.transform.position;
		Frames(60);
		player.transform.position = Vector3.zero;
		Frames(230);
		// After leaving, the hint stays shown for a while and is hidden within 20 more frames.
		Assert.True(hint.renderer.enabled);
		Frames(20);
		Assert.False(hint.renderer.enabled);
		player.transform.position = hint.transform.position;
		Frames(400);
		Assert.True(hint.renderer.enabled);
		player.transform.position = Vector3.zero;
		Frames(1);
		// After a long stay, leaving hides the hint on the next frame.
		Assert.False(hint.renderer.enabled);
	}

	[Fact]
	public void WaterDriftsAndSplashesWhereAnObjectEnters() {
		GameObject player = Level();
		Transform surface = Find("water").transform;
		Vector3 before = surface.position;
		Frames(1);
		Vector3 step = surface.position - before;
		// The surface moves 0.001 a frame in the x-z plane.
		Assert.Equal(0.001f, (float)Math.Sqrt(step.x * step.x + step.z * step.z), 5);
		GameObject splash = Find("splash");
		player.transform.position = new Vector3(21.3f, 0.5f, -0.2f);
		Frames(1);
		// The splash appears at the entry's x and z with y 0, and the pool sound plays once.
		Assert.Equal((true, new Vector3(21.3f, 0, -0.2f), 1), (splash.activeSelf, splash.transform.position, Find("pool").GetComponent<AudioSource>().plays));
		Frames(55);
		Assert.True(splash.activeSelf);
		Frames(10);
		// The splash is off between 56 and 66 frames after the entry.
		Assert.False(splash.activeSelf);
	}

	[Fact]
	public void CameraRigAndShadowStandOnThePlayer() {
		Transform player = Level().transform;
		player.position = new Vector3(2, 1, -3);
		Frames(1);
		// After one frame, the rig and the shadow both stand exactly on the player.
		Assert.Equal((player.position, player.position), (Find("rig").transform.position, Find("shadow").transform.position));
	}
}
