/*
 * Walks the main page, the theme page and the level page by sending UI messages to named objects,
 * then reads sprites, fade alpha, bar width, active panels and prefs from the shows. Level unlocks
 * and star totals come from the prefs given at start, and the last test lists the prefs table that
 * loading level 1 writes.
 */
using Xunit;

namespace Tests
{
	public class MenuTests
	{
		[Fact]
		public void PlayFadesAndLoadsTheThemePageWithAProgressBar()
		{
			string[] shows = Game.Shows(Game.Run(@"frames 1
send UI PlayPressed
show Play
send UI PlayReleased
frames 30
show UI
show ""Main Camera""
frames 43
show
frames 10
show"));
			// The main page tears down a banner as it starts, before any press.
			Assert.Contains("[ads] banner destroyed", shows[0]);
			Assert.Contains("UISprite sprite Start_down", shows[1]);
			Assert.Contains("UISprite sprite Start_up", shows[2]);
			// Thirty frames after release the fade's alpha is between 0.2 and 0.3; 73 frames in,
			// the main page still draws its bar, and 10 frames later the theme page is up.
			float alpha = Game.Number(shows[2], "Fade .*\\n\\t+UITexture alpha ([\\d.]+)");
			Assert.InRange(alpha, 0.2f, 0.3f);
			Assert.Contains("AudioSource clip button-3 playing True", shows[3]);
			Assert.StartsWith("level 0 mainpage", shows[4]);
			Assert.InRange(Game.Number(shows[4], "gui DrawTexture progressBar \\(230.00, 10.00, ([\\d.]+)"), 1, 200);
			Assert.StartsWith("level 1 Theme_Selection_Page", shows[5]);
			Assert.Contains("\nAds (", shows[5]);
		}

		[Fact]
		public void SoundToggleSetsIconVolumeAndKeyAndTheMusicStaysOne()
		{
			string[] shows = Game.Shows(Game.Run(@"frames 1
send UI SoundPressed
send UI SoundReleased
frames 1
show Sound
prefs SoundOFF
send UI SoundPressed
send UI SoundReleased
frames 1
show Sound
prefs SoundOFF
load 1
frames 2
load 0
frames 2
show"));
			// The first toggle mutes the listener without writing SoundOFF; the second restores
			// volume 1 and writes SoundOFF=0.
			Assert.Matches("listener volume 0\\r?\\n", shows[1]);
			Assert.Contains("UISprite sprite Sound_up_2", shows[1]);
			Assert.DoesNotContain("SoundOFF=", shows[1]);
			Assert.Matches("listener volume 1\\r?\\n", shows[2]);
			Assert.Contains("UISprite sprite Sound_up ", shows[2]);
			Assert.Contains("SoundOFF=0", shows[2]);
			// Leaving for scene 1 and coming back must not leave a second Music object.
			Assert.Equal(1, Game.Count(shows[3], "\nMusic ("));
		}

		[Fact]
		public void EachThemeOpensTheLevelPageWithOnlyItsPanel()
		{
			// Each pair is the message sent and the one panel it keeps: Forest maps to Dark and
			// City to Sun.
			foreach (string[] choice in new[] { new[] { "IcePage", "Ice" }, new[] { "ForestPage", "Dark" }, new[] { "CityPage", "Sun" } })
			{
				string shown = Game.Shows(Game.Run("frames 1\nload 1\nframes 2\nsend Themes " + choice[0] + "\nframes 2\nshow UI"))[1];
				Assert.StartsWith("level 2 Level_Page", shown);
				foreach (string panel in new[] { "Desert", "Ice", "Dark", "Sun" })
					Assert.Equal(panel != choice[1], shown.Contains("\n\t" + panel + " (0.00, 0.00, 0.00) inactive"));
				Assert.Contains("Select (0.00, 0.00, 0.00) inactive", shown);
			}
			// DesertPage is slower: the scene is still level 1 after 70 frames and level 2 by 75,
			// and the Ice panel is not listed at all.
			string[] desert = Game.Shows(Game.Run("frames 1\nload 1\nframes 2\nsend Themes DesertPage\nframes 70\nshow\nframes 5\nshow"));
			Assert.StartsWith("level 1 ", desert[1]);
			Assert.StartsWith("level 2 ", desert[2]);
			Assert.Contains("\n\tDesert (", desert[2]);
			Assert.DoesNotContain("\n\tIce (", desert[2]);
		}

		[Fact]
		public void ThemePageHomeGoesBackToTheMainPage()
		{
			string[] shows = Game.Shows(Game.Run(@"frames 1
load 1
frames 2
send Themes HomePage
show Home
send Themes HomeReleased
show Home
frames 62
show"));
			Assert.Contains("sprite Home_down", shows[1]);
			Assert.Contains("sprite Home_up", shows[2]);
			Assert.Contains("[ads] banner destroyed", shows[1]);
			Assert.StartsWith("level 0 mainpage", shows[3]);
		}

		[Fact]
		public void LevelPageBackGoesToTheThemePage()
		{
			string[] shows = Game.Shows(Game.Run(@"frames 1
load 2
frames 2
send UI HomePressed
frames 62
show Back
send UI HomeReleased
show Back
frames 62
show"));
			Assert.Contains("sprite BackDown", shows[1]);
			Assert.Contains("sprite Back ", shows[2]);
			Assert.StartsWith("level 1 Theme_Selection_Page", shows[3]);
		}

		[Fact]
		public void LevelGridOpensFromTwoStarsAndShowsStarsAndTotals()
		{
			// Level 1 has two stars and level 2 has one, so level 2 is open while level 3 is
			// locked with its collider disabled; each StarAnchor shows its theme's total, 2 + 1 =
			// 3 and 3.
			string[] shows = Game.Shows(Game.Run(@"frames 1
load 2
frames 2
show Desert/1
show Desert/2
show Desert/3
show Ice/StarAnchor
show Desert/StarAnchor", "DesertStars1=2 DesertStars2=1 IceStars4=3"));
			Assert.Contains("\t1 (", shows[1]);
			Assert.Matches("\\t3 \\(.*inactive", shows[1]);
			Assert.DoesNotMatch("\\t2 \\(.*inactive", shows[1]);
			Assert.Contains("UISprite sprite Desert ", shows[2]);
			Assert.DoesNotContain("disabled", shows[2]);
			Assert.Matches("\\t2 \\(.*inactive", shows[2]);
			Assert.Contains("UISprite sprite DesertLock", shows[3]);
			Assert.Contains("Collider disabled", shows[3]);
			Assert.Contains("text \"3\"", shows[4]);
			Assert.Contains("text \"3\"", shows[5]);
		}

		[Fact]
		public void ChoosingIceLevelOneLoadsBuildIndex28()
		{
			string shown = Game.Shows(Game.Run("frames 1\nload 1\nframes 2\nsend Themes IcePage\nframes 2\nsend UI GoToLevel1\nframes 70\nshow TimeLabel"))[1];
			// Ice level 1 is build index 28, named Level26.
			Assert.StartsWith("level 28 Level26", shown);
		}

		[Fact]
		public void LevelTableIsWrittenAndLevelOneShowsItsLimit()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + "prefs\nshow TimeLabel"));
			// The full prefs list, printed before the show, holds 300 NumberCoin, Minute and
			// Second keys in all, up to Second100.
			Assert.Equal(300, Game.Count(shows[0], "\nNumberCoin") + Game.Count(shows[0], "\nMinute") + Game.Count(shows[0], "\nSecond"));
			Assert.Contains("\nNumberCoin1=6", shows[0]);
			Assert.Contains("\nSecond100=20", shows[0]);
			Assert.Contains("text \"Complete Before 0 : 50\"", shows[1]);
		}
	}
}
