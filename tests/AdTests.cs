/*
 * Checks the "[ads]" lines Play prints while command scripts drive scenes, frames and real-time
 * sleeps: where banners go and when they are removed, how often interstitials show, when the
 * Android plugin starts and shows its banner, and when an impression is reported. Game.Shows cuts
 * each output at every show, so each assertion covers only what happened between two shows.
 */
using System.IO;
using Xunit;

namespace Tests
{
	public class AdTests
	{
		[Fact]
		public void BannersAreRequestedAtTheirPositionAndDestroyed()
		{
			string output = Game.Run(Game.Level1 + "send Controls RetryPressed\nsend Ads RequestBanner 0", Game.Rider);
			Assert.Equal(2, Game.Count(output, "[ads] banner banner Banner at Bottom\n[ads] banner loaded\n"));
			Assert.Contains("Banner at Bottom\n[ads] banner loaded\n[ads] banner destroyed\n[ads] banner banner Banner at Top\n", output);
		}

		[Fact]
		public void EveryThirdFinishedRunShowsAnInterstitial()
		{
			const string run = "load 3\nframes 2\nmove " + Game.Bike + " 70 0 0\nframes 1\n";
			// Each show Levels falls between two runs, so shows[0] holds the first two finished
			// runs, shows[1] the third and shows[2] the fourth.
			string[] shows = Game.Shows(Game.Run("frames 1\n" + run + run + "load 2\nframes 3\nshow Levels\n" + run + "load 2\nframes 3\nshow Levels\n" + run + "load 2\nframes 3", Game.Rider));
			Assert.DoesNotContain("[ads] interstitial", shows[0]);
			Assert.Contains("StartIntertial\n[ads] interstitial interstitial loaded\n[ads] interstitial interstitial shown\nadcount reset0", shows[1]);
			Assert.DoesNotContain("[ads] interstitial", shows[2]);
		}

		[Fact]
		public void AndroidPluginStartsInEachSceneAndShowsItsBannerAfterTwoSeconds()
		{
			const string sceneZero = "[ads] android plugin initialised\n[ads] android interstitials started\n[ads] android rewarded video loaded\n[ads] android rewarded video shown\n";
			const string banner = "[ads] android banner BANNER at LowerRight\n";
			// With 60 frames to a second, 118 frames fall short of two seconds and 122 pass them,
			// so each banner line lands after the show that follows the 118 frames.
			string[] shows = Game.Shows(Game.Run("frames 118\nshow BannerAd\nframes 4\nload 1\nframes 2\nshow BannerAd\nframes 118\nshow BannerAd\nframes 4\nload 0\nframes 2"));
			Assert.Contains(sceneZero, shows[0]);
			Assert.DoesNotContain("android banner", shows[0]);
			Assert.EndsWith(banner + "[ads] android plugin initialised\n", shows[1]);
			Assert.DoesNotContain("[ads]", shows[2]);
			Assert.EndsWith(banner + sceneZero, shows[3]);
		}

		[Fact]
		public void ImpressionIsReportedOnceAfterSixtySecondsOfGameTime()
		{
			// 3590 frames is just short of 3600, which is sixty seconds at 60 frames a second; the
			// 60 frames after the show cross it.
			string[] shows = Game.Shows(Game.Run("frames 3590\nshow Ads\nframes 60"));
			Assert.DoesNotContain("impression reported", shows[0]);
			Assert.Equal(1, Game.Count(shows[1], "in side scene 1 > 20 seconnds\nimpression reported: ads in view 60 s\n"));
		}

		[Fact]
		public void ThreadReportsTheImpressionAfterSixtySecondsOfRealTime()
		{
			// Only three frames run in all, so the report must come from the thread's own
			// real-time count: it has not come by the 50th second but has by the 61st.
			string[] shows = Game.Shows(Game.Run("frames 1\nnew Reporter\nadd Reporter impresscallthread\nframes 1\nsleep 50\nshow Reporter\nsleep 11\nframes 1"));
			Assert.Contains("[ads] banner destroyed\nhey in start threadding\n", shows[0]);
			Assert.DoesNotContain("impression reported", shows[0] + shows[1].Substring(0, shows[1].IndexOf("in threadding")));
			Assert.Contains("in threadding 60 sec\nimpression reported: ads in view 60 s\n", shows[1]);
		}

		[Fact]
		public void EscapeDestroysTheBannerAndQuitsSavingPrefs()
		{
			string folder = Game.NewFolder();
			// The output ends at the banner teardown, so escape quit before the trailing show
			// could print anything.
			string output = Game.Run("frames 1\nkey escape down\nframes 1\nshow", null, folder);
			Assert.EndsWith("[ads] banner destroyed\n", output);
			Assert.Contains("NumberCoin1=6", File.ReadAllText(Path.Combine(folder, "PlayerPrefs.txt")));
		}
	}
}
