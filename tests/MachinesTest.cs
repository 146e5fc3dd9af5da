/*
 * Runs the dryer in S9, the fryer in S6 and the flavour machine in S13 through taps and sent
 * messages, then checks switch sprites, particle systems, animators and positions after set waits.
 * One test samples the arrow's rotation over time to check its shake range, and each machine test
 * ends by tapping the next button.
 */
using UnityEngine;
using Xunit;

/// <summary>The dryer (S9), the fryer (S6) and the flavour machine (S13), and the arrow's shake.</summary>
public class MachinesTest {

	/// <summary>
	/// Reads whether the named object's tk2dButton is enabled.
	/// </summary>
	static bool Enabled (string button) {
		return Game.Get<tk2dButton>(button).enabled;
	}

	[Fact]
	public void TheDryerRunsOnceThenTurnsOff () {
		Game game = new Game("load S9", "tap on", "wait 10");
		// While the dryer runs the switch shows "OFF", with steam and the belt animation playing.
		Assert.Equal("OFF", Game.Sprite("on"));
		Assert.True(Game.Get<ParticleSystem>("Steam").isPlaying);
		Assert.True(Game.Get<tk2dSpriteAnimator>("b1").Playing);
		float roller = Game.Get<Transform>("t20").rotation.eulerAngles.z;
		// A second tap during the run leaves the sprite at "OFF"; after it the carried item
		// reaches x 15.35 and the roller has turned.
		game.Run("tap on", "wait 10.1");
		Assert.Equal("OFF", Game.Sprite("on"));
		Assert.Equal(15.35f, Game.At("moving").x, 3);
		Assert.NotEqual(roller, Game.Get<Transform>("t20").rotation.eulerAngles.z);
		roller = Game.Get<Transform>("t20").rotation.eulerAngles.z;
		game.Run("wait 1");
		// The roller's angle no longer changes, so the dryer has stopped on its own.
		Assert.Equal(roller, Game.Get<Transform>("t20").rotation.eulerAngles.z);
		Assert.Equal(1f, Game.Alpha("arrow"));
		game.Run("tap on", "wait 1");
		// The third tap turns the switch back to "ON" and stops the steam.
		Assert.Equal("ON", Game.Sprite("on"));
		Assert.False(Game.Get<ParticleSystem>("Steam").isPlaying);
		game.NextLoads("scene S3 loaded");
	}

	[Fact]
	public void TheArrowShakesWithinTenDegrees () {
		Game game = new Game("load S9");
		float smallest = 360f, largest = 0f;
		// 100 samples 0.04 s apart cover 4 s of the shake.
		for (int i = 0; i < 100; i++) {
			game.Run("wait 0.04");
			float z = Game.Get<Transform>("arrow").rotation.eulerAngles.z;
			// Euler angles come back in 0 to 360, so 355 is read as -5 to test the signed range.
			float angle = z > 180f ? z - 360f : z;
			Assert.InRange(angle, -10f, 10f);
			smallest = System.Math.Min(smallest, angle);
			largest = System.Math.Max(largest, angle);
		}
		// A spread above 2 degrees shows that the arrow moves, not merely that it stays in range.
		Assert.True(largest - smallest > 2f);
	}

	[Fact]
	public void TheFryerNeedsBothSwitchesOnAndBothOff () {
		Game game = new Game("load S6");
		Assert.Contains("[ads] interstitial AudienceNetwork shown", game.Output);
		game.Run("tap On1", "wait 1");
		Assert.True(Game.Get<ParticleSystem>("Particle1").isPlaying);
		Assert.False(Game.Get<tk2dSpriteAnimator>("b1").Playing);
		// With only one switch on, the first particle system plays but the belt stays still and
		// the fried item stays at x 0.
		Assert.Equal(0f, Game.At("fried").x);
		game.Run("tap On2", "wait 20.1");
		Assert.Equal(18.35f, Game.At("fried").x, 3);
		// Once the run ends, both switches are enabled again so they can be turned off.
		Assert.True(Enabled("On1") && Enabled("On2"));
		game.Run("tap On1", "wait 1");
		// With one switch still on, the next button stays below view at y -5.
		Assert.Equal(-5f, Game.At("next").y, 3);
		game.Run("tap On2", "wait 1");
		Assert.Equal("ON", Game.Sprite("On1"));
		Assert.False(Game.Get<ParticleSystem>("Particle2").isPlaying);
		game.NextLoads("scene S7 is not in this build");
	}

	[Fact]
	public void TheFlavourPickedColoursTheSprayAndTheChips () {
		Game game = new Game("load S13", "tap On1");
		// Before a flavour is picked, the switch does not start the spray.
		Assert.False(Game.Get<ParticleSystem>("Particle1").isPlaying);
		game.Run("send S13 flavor 2");
		Assert.Equal(2, GameManager.Instance.flavorColor);
		// The start colour stays white after flavour 2 is picked, and the flavour sprite shows the
		// choice.
		Assert.Equal(Color.white, Game.Get<ParticleSystem>("Particle1").startColor);
		Assert.Equal("flavor2", Game.Sprite("flavor"));
		Assert.True(Enabled("On1"));
		Assert.Null(GameObject.Find("selection"));

		// A collision from "particles1" leaves the chip unchanged; only the one from "Particle1"
		// gives it the "c2" sprite of flavour 2.
		game.Run("tap On1", "send chip OnParticleCollision particles1");
		Assert.Equal("", Game.Sprite("chip_piece"));
		Assert.Equal(1f, Game.Alpha("chip_piece"));
		game.Run("send chip OnParticleCollision Particle1", "wait 20.1");
		Assert.Equal("c2", Game.Sprite("chip_piece"));
		Assert.Equal(18.35f, Game.At("fried").x, 3);
		game.Run("tap On1", "wait 1");
		Assert.False(Game.Get<ParticleSystem>("Particle1").isPlaying);
		game.NextLoads("scene S14 is not in this build");
	}
}
