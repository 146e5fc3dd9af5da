/*
 * Loads S10 and checks, at 2 s and at 6 s, that the truck drives in with its sound and stops at
 * its mark, with the camera following; a tap on the next button then leads to S8.
 */
using UnityEngine;
using Xunit;

public class S10Test {

	[Fact]
	public void TheTruckDeliversAndNextLoadsS8 () {
		Game game = new Game("load S10", "wait 2");
		// Two seconds in, the truck is still on its way between x 0 and 12 and its sound plays.
		Assert.InRange(Game.At("truck").x, 0f, 12f);
		Assert.True(Game.Get<AudioSource>("truck_sound").isPlaying);

		game.Run("wait 4");
		Game.IsAt("truck", 12.25f, -1f);
		Assert.Equal(9.6f, Game.At("tk2dCamera").x, 3);
		Assert.False(Game.Get<AudioSource>("truck_sound").isPlaying);
		Assert.True(Game.Get<AudioSource>("task_sound").isPlaying);
		Game.IsAt("next", 13.4f, -1.75f);
		float tyre = Game.Get<Transform>("tyre").rotation.eulerAngles.z;
		game.Run("wait 1");
		// The tyre's angle stays the same over a further second, so it no longer turns once the
		// truck has stopped.
		Assert.Equal(tyre, Game.Get<Transform>("tyre").rotation.eulerAngles.z);

		game.Run("tap next");
		Assert.Contains("scene S8", game.Output);
	}
}
