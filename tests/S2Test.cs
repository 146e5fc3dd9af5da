/*
 * Plays the potato washing in S2: the washer is started with the handle, two potatoes at a time
 * are washed by dragging them under the water, and each is dragged to the bin or the belt.
 * GameManager.dirt tells which potato turned green, and the tests choose their drops from it.
 */
using UnityEngine;
using Xunit;

public class S2Test {

	/// <summary>Both potatoes washed; returns which one is green.</summary>
	static int Wash (Game game) {
		// Both potatoes are dropped at (-0.4, -1.2) under the water with waits for each wash.
		game.Run("drag p1 -0.4 -1.2", "wait 3.5", "drag p2 -0.4 -1.2", "wait 2.5");
		int green = GameManager.Instance.dirt;
		Assert.Equal("green", Game.Sprite("p" + green));
		// 3 - green names the other potato: if p1 is green, p2 is the clean one.
		Assert.Equal("Wash-Potato", Game.Sprite("p" + (3 - green)));
		return green;
	}

	[Fact]
	public void ThreeRoundsSortTheGreenPotatoIntoTheBin () {
		Game game = new Game("load S2", "tap handle", "wait 10.5");
		Assert.False(Game.Get<ParticleSystem>("water").isPlaying);
		Assert.Equal(-1.7f, Game.At("water_layer").y, 3);
		for (int round = 1; round <= 3; round++) {
			Assert.Equal(round, GameManager.Instance.count_potato);
			int green = Wash(game);
			// The green potato goes to the bin at (0.9, 0.656) and the clean one to the belt at
			// (2.75, -1.4); count_potato tracks the round.
			game.Run(green == 1 ? "drag p1 0.9 0.656" : "drag p1 2.75 -1.4", "wait 2.5");
			game.Run(green == 2 ? "drag p2 0.9 0.656" : "drag p2 2.75 -1.4", "wait 7");
		}
		Assert.Equal(3, GameManager.Instance.count_potato);
		game.NextLoads("scene S9 loaded");
	}

	[Fact]
	public void TheGreenPotatoIsRefusedOnTheBelt () {
		Game game = new Game("load S2", "tap handle", "wait 10.5");
		int green = Wash(game);
		if (green == 2) {
			// When p2 is green, the clean p1 is put on the belt first.
			game.Run("drag p1 2.75 -1.4", "wait 2.5");
		}
		Vector3 before = Game.At("p" + green);
		game.Run("drag p" + green + " 2.75 -1.4", "wait 3");
		// The green potato stays where it was and stays draggable; washing goes on and the round
		// count stays at 1.
		Game.IsAt("p" + green, before.x, before.y);
		Assert.NotNull(Game.Get<S2_drag>("p" + green));
		Assert.True(GameManager.Instance.washing);
		Assert.Equal(1, GameManager.Instance.count_potato);
	}
}
