/*
 * Plays scene S1 through dig taps, drags and waits: six patches of mud fill the bucket, the cargo
 * is loaded onto the truck and a tyre is changed. AtTheTruck presets the mud count so that a
 * single dig reaches the truck, and Loaded builds on it, so each test starts at the step it
 * checks.
 */
using UnityEngine;
using Xunit;

public class S1Test {

	[Fact]
	public void SixDigsFillTheBucketAndBringTheTruck () {
		Game game = new Game("load S1", "wait 1.5");
		float[] columns = { 3.02f, 3.525f, 4.066f };
		for (int patch = 1; patch <= 6; patch++) {
			// Two taps on B start a dig; the mud count then matches the patch number.
			game.Run("tap B", "tap B", "wait 0.2");
			Assert.True(Game.Get<Animator>("anim").GetBool("digging"));
			Assert.Equal(patch, GameManager.Instance.mud_count);
			game.Run("wait 1.4");
			Assert.Equal(1f, Game.Get<Transform>("mud_remove" + patch).localScale.y, 3);
			// Potatoes sit at three x offsets from the bucket, repeating every three patches:
			// patch 4 gives (4 - 1) % 3 = 0, the column at 3.02.
			Assert.Equal(columns[(patch - 1) % 3], Game.At("patato" + patch).x - Game.At("bucket").x + 3.52f, 3);
			// After patches 3 and 6 the wait is 3.6 s instead of 1.1 s.
			game.Run(patch % 3 == 0 ? "wait 3.6" : "wait 1.1");
		}
		Assert.Equal(0f, Game.Alpha("patato1"));
		Assert.Equal(1f, Game.Alpha("patato4"));
		game.Run("wait 2");
		Assert.Equal(7f, Game.At("ch").x, 3);
		Game.IsAt("truck", 7.65f, 0f);
		Assert.Equal(1f, Game.Alpha("arrow2"));
	}

	/// <summary>From the last patch, where the truck comes next.</summary>
	static Game AtTheTruck () {
		// With the mud count at 6, one dig completes the last patch.
		return new Game("set GameManager mud_count 6", "load S1", "wait 1.5", "tap B", "wait 7", "tap truck_front", "wait 2.5");
	}

	static Game Loaded () {
		return AtTheTruck().Run("drag t1 4.9 0.9", "wait 2.5", "drag t2 2.8 0.8", "wait 2");
	}

	[Fact]
	public void CargoDroppedOnTheTruckIsLoaded () {
		Loaded();
		// The drops at (4.9, 0.9) and (2.8, 0.8) end at fixed spots on the truck, and the cargo
		// becomes the truck's child.
		Game.IsAt("t1", 4.98f, 0.86f);
		Game.IsAt("t2", 2.84f, 0.86f);
		Assert.Equal("truck", Game.Get<Transform>("t1").parent.name);
		Assert.Equal("truck", Game.Get<Transform>("t2").parent.name);
		Assert.Equal(1f, Game.Alpha("arrow5"));
		Assert.True(Game.Get<tk2dButton>("truck_front").enabled);
	}

	[Fact]
	public void CargoDroppedElsewhereGoesBackAndNothingFollows () {
		AtTheTruck().Run("drag t1 0 0", "wait 2");
		// Dropped away from the truck, t1 returns to (3.6, -2) without a parent, stays draggable,
		// and t2 stays where it was.
		Game.IsAt("t1", 3.6f, -2f);
		Assert.Null(Game.Get<Transform>("t1").parent);
		Game.IsAt("t2", -8f, -2f);
		Assert.NotNull(Game.Get<S1_drag>("t1"));
	}

	[Fact]
	public void TheTyreIsChangedAndTheTruckDrivesOff () {
		Game game = Loaded().Run("tap truck_front", "wait 3");
		// The truck tilts 4 degrees on its flat tyre until the jack, raised by two taps, levels
		// it.
		Assert.Equal(4f, Game.Get<Transform>("truck").rotation.eulerAngles.z, 3);
		Assert.Equal("H-Tyre", Game.Sprite("tyre_back"));
		game.Run("drag jack 4 -1.8", "wait 1.5", "tap jack", "tap jack", "wait 1.5");
		Assert.Equal(0f, Game.Get<Transform>("truck").rotation.eulerAngles.z, 3);
		Assert.Equal(0.65f, Game.Get<Transform>("jack_rod").localPosition.y, 3);
		game.Run("drag drill 3.5 -1.4", "wait 9");
		// Nine seconds of drilling detach the tyre and drop the nuts at (3, -2.3).
		Assert.Null(Game.Get<Transform>("tyre_back").parent);
		Game.IsAt("nuts", 3f, -2.3f);
		game.Run("tap tyre_back", "wait 3", "drag changing_tyre 2.9 -1.2", "wait 1.5", "drag nuts 2.9 -1.3", "wait 2.5", "drag drill 3.5 -1.4", "wait 10");
		Assert.Equal("truck", Game.Get<Transform>("changing_tyre").parent.name);
		game.Run("tap jack", "wait 3");
		Assert.Equal(14f, Game.At("truck").x, 3);
		// The new tyre stays on the truck and turns as the truck drives to x 14.
		Assert.NotNull(Game.Get<LoopRotate>("changing_tyre"));
		game.NextLoads("scene S2 loaded");
	}
}
