/*
 * Tests the ad calls, the start-up ad setup and the cross-promotion popup by running commands on a
 * fresh player and reading its printed output. Ad and analytics events show up as prefixed lines,
 * so most checks count or match those lines; the popup checks also read the panel's position and
 * the time scale. Tests that need the start-up setup reset a static flag through FirstStart before
 * the player is made.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene main: the ads at start and the cross-promotion popup.</summary>
public class AdsTest {

	/// <summary>
	/// Counts the times part occurs in text: splitting leaves one piece more than the number of
	/// matches. For example, "a x b x" split on "x" gives three pieces, so the count is 2.
	/// </summary>
	static int Count (string text, string part) {
		return text.Split(part).Length - 1;
	}

	/// <summary>The player as at a fresh start of the game, whose first main scene sets the ads up.</summary>
	static Game FirstStart (params string[] commands) {
		// Reset before the Game is built, because the constructor runs its commands at once. The
		// field is static, so its value would otherwise carry over from an earlier test.
		TsAdsManager.FirstTimeFlag = false;
		return new Game(commands);
	}

	[Fact]
	public void AdsAreSetUpOnceAtStart () {
		string output = FirstStart("load main").Output;
		Assert.Equal(1, Count(output, "[ads] banner AdMob shown at Top"));
		Assert.Equal(1, Count(output, "[ads] Unity Ads initialised with id 7654321"));
		Assert.Equal(1, Count(output, "[ads] interstitial AdMob loaded"));
		Assert.Equal(1, Count(output, "[ads] interstitial AudienceNetwork loaded"));
		Assert.Equal(1, Count(output, "[analytics] initialised"));
		// Main's load line is printed twice, yet each setup line above appears only once.
		Assert.Equal(2, Count(output, "scene main loaded"));
	}

	[Fact]
	public void TheOtherAdCallsActOnAudienceNetwork () {
		Game game = FirstStart();
		TsAdsManager.ShowBanner();
		TsAdsManager.HideBanner();
		TsAdsManager.ShowFb();
		TsAdsManager.ShowFb();
		// Each interstitial that is shown is followed by a fresh load. "\r" is stripped so the
		// match holds whatever line ending the console writes.
		Assert.EndsWith("banner AudienceNetwork shown at Top\n[ads] banner AudienceNetwork hidden\n[ads] interstitial AudienceNetwork shown\n"
			+ "[ads] interstitial AudienceNetwork loaded\n[ads] interstitial AudienceNetwork shown\n[ads] interstitial AudienceNetwork loaded\n", game.Output.Replace("\r", ""));
	}

	[Fact]
	public void ThePopupShowsPausesAndLeads () {
		Game game = new Game("set GameManager boolyesno true", "set GameManager link https://play.google.com/store/apps/details?id=another.game",
			"set GameManager texture 64x64", "send ShowImage showimage", "wait 1");
		// The 64x64 texture set on GameManager becomes the image's sprite at full size.
		Sprite sprite = Game.Get<Image>("image").sprite;
		Assert.Equal(64f, sprite.rect.width);
		Assert.Equal(64f, sprite.rect.height);
		// An x of 0 means the panel has slid into view.
		Assert.Equal(0f, Game.Get<Transform>("panel").localPosition.x, 3);
		Assert.Contains("[analytics] The People Who see Ad", game.Output);
		// The popup pauses the game: with a time scale of 0, a further second of waiting leaves
		// Time.time unchanged.
		Assert.Equal(0f, Time.timeScale);
		float time = Time.time;
		game.Run("wait 1");
		Assert.Equal(time, Time.time);

		game.Run("send ShowImage crossbutton", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		// Closing the popup restores the time scale and moves the panel off to this x.
		Assert.Equal(-11112.95f, Game.Get<Transform>("panel").localPosition.x, 2);
		game.Run("send ShowImage showimage", "wait 1", "send ShowImage addbutton");
		// The add button opens the link set on GameManager and leaves the game running.
		Assert.Contains("[url] https://play.google.com/store/apps/details?id=another.game", game.Output);
		Assert.Equal(1f, Time.timeScale);

		// Crossed before the slide-in ends: the game goes on and the panel leaves.
		game.Run("wait 1", "send ShowImage showimage", "wait 0.5", "send ShowImage crossbutton", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(-11112.95f, Game.Get<Transform>("panel").localPosition.x, 2);
	}

	[Fact]
	public void WithoutAPromotionTheVideoAdShowsOrElseTheInterstitial () {
		Game game = FirstStart("set GameManager boolyesno true", "set GameManager link https://play.google.com/store/apps/details?id=" + Scenes.Package,
			"set GameManager texture 64x64", "send ShowImage showimage");
		// When the link leads to this game's own package, no popup appears: the panel stays
		// off-screen and the video ad is shown.
		Assert.Contains("[analytics] Ad is not come", game.Output);
		Assert.EndsWith("[ads] Unity Ads video shown\n", game.Output.Replace("\r", ""));
		Assert.Equal(-11112.95f, Game.Get<Transform>("panel").localPosition.x, 2);

		UnityEngine.Advertisements.Advertisement.Initialize("", false);
		game.Run("set GameManager boolyesno false", "send ShowImage showimage");
		// After the advertisement call above, and with boolyesno false, the interstitial is shown.
		Assert.EndsWith("[ads] interstitial AdMob shown\n", game.Output.Replace("\r", ""));
	}

	[Fact]
	public void RateUsOpensNothingWhileTheExitDialogIsUp () {
		Game game = new Game("set GameManager b_ExitDialogEnable true", "load S8", "tap rateus");
		// While the exit dialog is enabled, tapping rateus prints no url line.
		Assert.DoesNotContain("[url]", game.Output);
	}
}
