/*
 * Drives the potato cutter in scenes S4 and S11 by dragging each potato onto the cutter, tapping
 * open and reading alpha values and positions. CutAll holds the shared cut sequence; the tests
 * check the belt, the count that GameManager keeps, and that open is refused until a piece is in
 * place.
 */
using UnityEngine;
using Xunit;

/// <summary>S4 and S11: the potatoes on the belt are dragged onto the cutter and cut one by one.</summary>
public class CutterTest {

	/// <summary>Cuts p1 to p3 and lets the pieces leave; the belt has stopped before.</summary>
	static void CutAll (Game game) {
		// Each potato is dropped at (0.3, -1.1); 1.1 s later arrow1 shows, and the open tap hides
		// the potato and shows the closed cutter.
		for (int n = 1; n <= 3; n++) {
			game.Run("drag p" + n + " 0.3 -1.1", "wait 1.1");
			Assert.Equal(1f, Game.Alpha("arrow1"));
			game.Run("tap open", "wait 0.1");
			Assert.Equal(0f, Game.Alpha("p" + n));
			Assert.Equal(1f, Game.Alpha("closed"));
			game.Run("wait 2");
		}
		game.Run("wait 3");
		// Three seconds after the last cut the piece p33 has reached x 6.77; a further second lets
		// the next button arrive.
		Assert.Equal(6.77f, Game.At("p33").x, 3);
		game.Run("wait 1");
	}

	[Fact]
	public void S4CutsThreePotatoesAndGoesOnToS5 () {
		Game game = new Game("load S4", "wait 1.1");
		// The belt animation has stopped by 1.1 s, before any potato is dragged.
		Assert.False(Game.Get<tk2dSpriteAnimator>("b1").Playing);
		CutAll(game);
		game.NextLoads("scene S5 is not in this build");
	}

	[Fact]
	public void S11CountsFromOneAndGoesOnToS12 () {
		Game game = new Game("set GameManager cutting_count 4", "load S11", "wait 2.1");
		// A cutting count of 4 left over from before is set back to 1 when S11 loads.
		Assert.Equal(1, GameManager.Instance.cutting_count);
		game.Run("drag p1 0.3 -1.1", "wait 1.1", "tap open");
		Assert.Equal(0f, Game.Alpha("stay"));
		Assert.Equal(1f, Game.Alpha("p11_1"));
		game.Run("wait 2");
		Assert.Equal(1f, Game.Alpha("stay1"));
		// The last wait of 6 s covers the pieces leaving and the next button sliding in.
		game.Run("drag p2 0.3 -1.1", "wait 1.1", "tap open", "wait 2", "drag p3 0.3 -1.1", "wait 1.1", "tap open", "wait 6");
		game.NextLoads("scene S12 is not in this build");
	}

	[Fact]
	public void OpenDoesNothingBeforeAPieceIsInPlace () {
		// A tap on open before any drag leaves p1 visible, the cutter open and the count at 1.
		Game game = new Game("load S4", "wait 1.1", "tap open");
		Assert.Equal(1f, Game.Alpha("p1"));
		Assert.Equal(0f, Game.Alpha("closed"));
		Assert.Equal(1, GameManager.Instance.cutting_count);
		game.Run("drag p1 -3 -3");
		// Dropped far from the cutter at (-3, -3), p1 ends at (-1.93, -1.12), and the open button
		// stays disabled.
		Game.IsAt("p1", -1.93f, -1.12f);
		Assert.False(Game.Get<tk2dButton>("open").enabled);
	}
}
