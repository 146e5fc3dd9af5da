/*
 * Plays the packing line in S3: a start tap runs the press, the piller is dragged over three
 * columns to cut the packets, and each box is dragged into place. A second test sets s3Repeat to
 * check the dialogue on a repeat visit and the way on to S11.
 */
using UnityEngine;
using Xunit;

public class S3Test {

	[Fact]
	public void PacketsArePressedCutAndBoxed () {
		Game game = new Game("load S3", "wait 3.1");
		Assert.True(Game.Get<tk2dButton>("start").enabled);
		Assert.Equal(1f, Game.Alpha("arrow"));
		game.Run("tap start", "wait 0.1");
		// The light shows "gren" while the press runs and "red" when it stops 8 s later.
		Assert.Equal("gren", Game.Sprite("light"));
		game.Run("wait 8");
		Assert.Equal("red", Game.Sprite("light"));
		Assert.Equal("h2", Game.Get<Transform>("p2").parent.name);
		Assert.Equal(0.604f, Game.At("h2").y, 3);

		game.Run("drag piller 0 3");
		// Dragged to (0, 3), the piller is found at (2.8, -1).
		Game.IsAt("piller", 2.8f, -1f);
		float[] columns = { -2.91f, -0.92f, 1.15f };
		for (int n = 1; n <= 3; n++) {
			// Seven seconds over each column leave its four cuts as children of the matching z
			// object.
			game.Run("drag piller " + columns[n - 1] + " -0.6", "wait 7");
			for (int cut = 1; cut <= 4; cut++) {
				Assert.Equal("z" + n, Game.Get<Transform>("c" + n + cut).parent.name);
			}
		}
		game.Run("wait 1");
		Assert.Equal(7f, Game.At("piller").x, 3);
		for (int n = 1; n <= 3; n++) {
			game.Run("drag z" + n + " 3.7 -0.4", "wait 1.1");
			// A box dropped at (3.7, -0.4) ends at (3.7, -1.4), and its first cut gets sorting
			// order 3.
			Game.IsAt("z" + n, 3.7f, -1.4f);
			Assert.Equal(3, Game.Get<tk2dSprite>("c" + n + "1").SortingOrder);
		}
		game.Run("wait 1");
		game.NextLoads("scene S4 loaded");
	}

	[Fact]
	public void TheRepeatVisitShowsTheDialogueAndGoesOnToS11 () {
		Game game = new Game("set GameManager s3Repeat true", "load S3", "wait 1");
		// On a repeat visit the dialogue shows at 1 s and is hidden by 1.6 s, while p3 sits at x
		// -12.
		Assert.Equal(1f, Game.Alpha("dailogue"));
		Assert.Equal(-12f, Game.At("p3").x, 3);
		game.Run("wait 0.6");
		Assert.Equal(0f, Game.Alpha("dailogue"));
		game.Run("tap next");
		Assert.Contains("scene S11 loaded", game.Output);
	}
}
