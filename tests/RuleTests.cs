/*
 * Edge-case tests for star scoring, the next-level buttons, theme level offsets, coins kept across
 * a retry, the timer format and the lives countdown. Each test builds a command script, runs it
 * through Game.Run with player prefs, and checks the printed output or the stored prefs.
 */
using Xunit;

namespace Tests
{
	/// <summary>
	/// The rules that play rests on, at their edges.
	/// </summary>
	public class RuleTests
	{
		/// <summary>
		/// Level 1 (limit 0 : 50) ridden through the coins from the given one, then waiting until
		/// the timer's last reading before the finish is that many frames after its start.
		/// </summary>
		static string Stars(int firstCoin, int frames, string prefs)
		{
			// The wait is frames - 7 + firstCoin, so Stars(1, 3030, …) waits 3024 frames and
			// Stars(2, 60, …) waits 55.
			return Game.Run(Game.Level1 + Game.Coins(firstCoin) + "frames " + (frames - 7 + firstCoin) + "\n" + Game.Finish + "frames 60\nshow Final\nprefs DesertStars1", prefs);
		}

		[Fact]
		public void StarsDependOnEveryCoinAndTheLimitToTheSecondAndOnlyRise()
		{
			// At 60 frames a second, 3030 frames is about 50.5 s and still earns three stars,
			// while 3090 (about 51.5 s) drops to two.
			Assert.Contains("DesertStars1=3", Stars(1, 3030, Game.Rider));
			string over = Stars(1, 3090, Game.Rider);
			Assert.Contains("DesertStars1=2", over);
			Assert.Matches("Star2 .*\\)\\n\\t\\tStar3 .* inactive", over);
			string missing = Stars(2, 60, Game.Rider);
			Assert.Contains("DesertStars1=1", missing);
			Assert.Matches("Star1 .*\\)\\n\\t\\tStar2 .* inactive", missing);
			// A stored three is kept after a one-star run.
			Assert.Contains("DesertStars1=3", Stars(2, 60, Game.Rider + " DesertStars1=3"));
		}

		[Fact]
		public void NextButtonsShowFromTwoStars()
		{
			string two = Game.Run(Game.Level1 + "show HUD/NextButton\nshow EndPage/NextButton", Game.Rider + " DesertStars1=2");
			string one = Game.Run(Game.Level1 + "show HUD/NextButton\nshow EndPage/NextButton", Game.Rider + " DesertStars1=1");
			Assert.DoesNotContain("inactive", two);
			// At one star both buttons print inactive.
			Assert.Equal(2, Game.Count(one, "NextButton (0.00, 0.00, 0.00) inactive"));
		}

		[Fact]
		public void ThemesStandTwentyFiveLevelsApart()
		{
			// Each entry gives a theme page, a level button, and the text the shown level line
			// must start with.
			foreach (string[] choice in new[] { new[] { "DesertPage", "GoToLevel5", "level 7 Level5" }, new[] { "ForestPage", "GoToLevel2", "level 54 Level52" }, new[] { "CityPage", "GoToLevel25", "level 102 Level100" } })
			{
				string shown = Game.Shows(Game.Run("frames 1\nload 1\nframes 2\nsend Themes " + choice[0] + "\nframes 80\nsend UI " + choice[1] + "\nframes 70\nshow TimeLabel"))[1];
				Assert.StartsWith(choice[2], shown);
			}
		}

		[Fact]
		public void CoinsTakenBeforeARetryCountTowardsTheStars()
		{
			// The label reaches 6/6 although only coins from the third on are ridden after the
			// retry.
			string output = Game.Run(Game.Level1 + "move " + Game.Bike + " 10 0 0\nframes 1\nmove " + Game.Bike + " 20 0 0\nframes 1\nsend Controls RetryReleased\nframes 64\n"
				+ Game.Coins(3) + "show CoinLabel\n" + Game.Finish + "frames 60\nprefs DesertStars1", Game.Rider);
			Assert.Contains("UILabel text \"6/6\"", output);
			Assert.Contains("DesertStars1=3", output);
		}

		[Fact]
		public void TimerShowsMinutesPaddedSecondsAndHundredths()
		{
			// The waits add up to 300, 720 and 3900 frames, which read as 0:05, 0:12 and 1:05.
			string[] shows = Game.Shows(Game.Run(Game.Level1 + "frames 300\nshow TimerLabel\nframes 420\nshow TimerLabel\nframes 3180\nshow TimerLabel", Game.Rider));
			Assert.Matches("^0 : 05 : \\d\\d$", Game.Label(shows[1]));
			Assert.Matches("^0 : 12 : \\d\\d$", Game.Label(shows[2]));
			Assert.Matches("^1 : 05 : \\d\\d$", Game.Label(shows[3]));
		}

		[Fact]
		public void LivesTimerTakesOffTimeAwayRollsOverAndRestoresLives()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + @"move Bomb 0.5 0 0
frames 2
send * OnApplicationFocus false
sleep 2
send * OnApplicationFocus true
frames 1
show LivesPopup
send * OnApplicationPause true
sleep 3
send * OnApplicationFocus true
frames 1
show LivesPopup
frames 3360
show LivesPopup
send * OnApplicationFocus false
sleep 3
send * OnApplicationFocus true
frames 1
show LivesPopup
frames 3620
show
prefs SaveLifeLine", Game.Rider + " SaveLifeLine=1"));
			// The three seconds paused and away are taken off the countdown. The 3360 frames (56
			// s) bring it to 01:01.
			Assert.Equal("01:60", Game.Label(shows[1]));
			Assert.Equal("01:57", Game.Label(shows[2]));
			Assert.Equal("01:01", Game.Label(shows[3]));
			Assert.Equal("00:58", Game.Label(shows[4]));
			// Once the countdown has run out, the popup is gone and the saved lives have risen
			// from 1 to 3.
			Assert.StartsWith("level 3 ", shows[5]);
			Assert.DoesNotContain("LivesPopup", shows[5]);
			Assert.Contains("SaveLifeLine=3", shows[5]);
		}
	}
}
