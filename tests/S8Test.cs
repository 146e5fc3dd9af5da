/*
 * Fills both shelf rows in S8 by dragging u1 to u6 and v1 to v6, then checks the end buttons: rate
 * us, replay and home. The rows' sprites follow GameManager.flavorColor, and home resets the
 * stored progress before main loads.
 */
using UnityEngine;
using Xunit;

public class S8Test {

	[Fact]
	public void BothRowsAreShelvedThenReplayLoadsS1 () {
		Game game = new Game("set GameManager flavorColor 2", "load S8", "wait 1.1");
		// With flavour 2 the first row's sprites read "22"; the second row uses a digit from 1 to
		// 4, written twice.
		Assert.Equal("22", Game.Sprite("u6"));
		string second = Game.Sprite("v1");
		Assert.Matches("^([1-4])\\1$", second);

		game.Run("drag u1 0 -1");
		Assert.Equal("un_packed", Game.Get<Transform>("u1").parent.name);
		// Dropped at (0, -1), u1 becomes a child of un_packed at (3.45, -2.16).
		Game.IsAt("u1", 3.45f, -2.16f);
		for (int i = 1; i <= 6; i++) {
			game.Run("drag u" + i + " 0 1", i < 6 ? "wait 1.1" : "wait 3.2");
			// Each item lands 0.77 along the row from -2: u6 ends at -2 + 5 × 0.77 = 1.85, on no
			// parent.
			Game.IsAt("u" + i, -2f + (i - 1) * 0.77f, 1.1f);
			Assert.Null(Game.Get<Transform>("u" + i).parent);
		}
		for (int i = 1; i <= 6; i++) {
			game.Run("drag v" + i + " 1 -0.3", i < 6 ? "wait 1.1" : "wait 4.1");
			Game.IsAt("v" + i, -2f + (i - 1) * 0.77f, -0.24f);
		}
		Game.IsAt("home", 4f, 1.2f);
		Game.IsAt("replay", 4f, -1.2f);
		Assert.Contains("[ads] interstitial AudienceNetwork", game.Output);

		game.Run("tap rateus");
		Assert.Contains("[url] market://details?id=" + Scenes.Package, game.Output);
		game.Run("tap replay", "wait 0.6");
		Assert.Contains("scene S1 loaded", game.Output);
	}

	[Fact]
	public void HomePutsTheProgressBackAndLoadsMain () {
		Game game = new Game("set GameManager flavorColor 2", "set GameManager s3Repeat true", "load S8", "tap home", "wait 0.6");
		Assert.Equal(0, GameManager.Instance.flavorColor);
		Assert.False(GameManager.Instance.s3Repeat);
		// Only the output after S8's load is searched, so a main load from before does not count.
		Assert.Contains("scene main loaded", game.Output.Substring(game.Output.IndexOf("scene S8 loaded")));
	}
}
