/*
 * Plays Play's scenes with level 1 (build index 3) as the usual start, driving the bike by moving
 * it and sending control messages, then reads sprites, velocities, labels and prefs from the
 * shows. Covers control buttons, the one-time tutorial, pause, retry, home, coins, bombs and
 * lives, the race timer, stars, a rocket pad and music. The Rider prefs skip the tutorial; Coins
 * and Finish carry the bike over level 1's coins at x 10 to 60 and the finish at 70.
 */
using Xunit;

namespace Tests
{
	public class LevelTests
	{
		const string Bike = Game.Bike;

		[Fact]
		public void ButtonsSwapSpritesAndDriveTheBike()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + @"send Controls GoPressed
frames 60
show Go
show " + Bike + @"
send Controls GoReleased
send Controls StopPressed
frames 60
show Stop
show " + Bike + @"
send Controls StopReleased
send Controls LeftPressed
frames 30
show Left
show " + Bike + @"
send Controls LeftReleased
send Controls RightPressed
frames 60
show Right
show " + Bike, Game.Rider));
			Assert.Contains("sprite Go_down", shows[1]);
			// Go held for 60 frames gives a forward speed of about 10; Stop then brings it to
			// between 0.5 and 2, and Left tilts the bike 10 to 90 degrees in 30 frames.
			Assert.InRange(Game.Number(shows[2], "velocity \\(([\\d.]+)"), 9.5f, 10.5f);
			Assert.Contains("sprite Stop_down", shows[3]);
			Assert.InRange(Game.Number(shows[4], "velocity \\(([\\d.]+)"), 0.5f, 2);
			Assert.Contains("sprite Lean_down", shows[5]);
			Assert.InRange(Game.Number(shows[6], "rotation \\(0.00, 0.00, ([\\d.]+)"), 10, 90);
			Assert.Contains("sprite Lean_down", shows[7]);
			// Right reuses the Lean_down sprite, so it is told apart only by a negative z angular
			// velocity.
			Assert.Matches("angularVelocity \\(0.00, 0.00, -[\\d.]+\\)", shows[8]);
		}

		[Fact]
		public void TutorialShowsItsPagesInOrderOnceOnly()
		{
			string folder = Game.NewFolder();
			// No prefs are given, so the tutorial runs; the folder is kept so that the second run
			// reads what this one saved.
			string[] shows = Game.Shows(Game.Run("frames 1\nload 3\nframes 10\n" + @"show Controls
show TimerLabel
send Controls GoPressed
frames 10
show Controls
send Controls GoReleased
send Controls StopPressed
send Controls StopReleased
frames 10
show Controls
send Controls RightPressed
send Controls RightReleased
frames 10
show Controls
prefs Save
send Controls LeftPressed
send Controls LeftReleased
frames 5
show TimerLabel", null, folder));
			Assert.DoesNotMatch("GoTutorialPage.*inactive", shows[1]);
			Assert.Contains("TimerScript disabled", shows[2]);
			// Each control press moves on one page: Go leads to the brake page with time stopped,
			// Stop leads to the right-air page with the earlier pages hidden, and Right leads to
			// the left-air page.
			Assert.Matches("timeScale 0,[^\\n]*\\n(.*\\n)*\\tBrakeTutorialpage \\(0.00, 0.00, 0.00\\)\\n", shows[3]);
			Assert.Matches("\\tRightairRotation \\(0.00, 0.00, 0.00\\)\\n", shows[4]);
			Assert.Matches("GoTutorialPage.*inactive\\n\\tBrakeTutorialpage.*inactive", shows[4]);
			Assert.Matches("\\tLeftairRotation \\(0.00, 0.00, 0.00\\)\\n", shows[5]);
			// prefs Save prints before Left is pressed, so the tutorial is already marked done at
			// this point.
			Assert.Contains("SaveTutorialGamePlay=0", shows[5]);
			Assert.DoesNotContain("disabled", shows[6]);
			string again = Game.Shows(Game.Run("frames 1\nload 3\nframes 20\nshow Controls", null, folder))[1];
			// Starting from the saved prefs, the second run shows all four pages hidden.
			Assert.Equal(4, Game.Count(again, "(0.00, 0.00, 0.00) inactive"));
		}

		[Fact]
		public void PauseStopsTimeAndShowsThePausePage()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + @"send Controls PausePressed
show Pause
send Controls PauseReleased
frames 2
show
show Pause
send Controls PausePressed
send Controls PauseReleased
frames 2
show
send Controls PauseReleased
send Controls RetryPressed
send Controls RetryReleased
frames 64
show", Game.Rider));
			Assert.Contains("sprite Pause_down", shows[1]);
			// Two frames after the release, time is stopped and PausePage replaces the HUD; a
			// second press and release restart time and bring the HUD back.
			Assert.Contains("timeScale 0,", shows[2]);
			Assert.Contains("\tPausePage (", shows[2]);
			Assert.DoesNotContain("\nHUD (", shows[2]);
			Assert.Contains("sprite Pause_up_2", shows[3]);
			Assert.Contains("timeScale 1,", shows[4]);
			Assert.DoesNotContain("PausePage", shows[4]);
			Assert.Contains("\nHUD (", shows[4]);
			Assert.Contains("timeScale 1,", shows[5]);
			Assert.DoesNotContain("PausePage", shows[5]);
		}

		[Fact]
		public void RetryReloadsKeepingCoinsAndTime()
		{
			// Coins 1 and 2 are collected at x 10 and 20; 178 frames later the bomb is moved
			// beside the bike to crash it, which leaves SaveLifeLine at 2.
			string[] shows = Game.Shows(Game.Run(Game.Level1 + "move " + Bike + " 10 0 0\nframes 1\nmove " + Bike + @" 20 0 0
frames 178
move Bomb 20.5 0 0
frames 1
prefs SaveLifeLine
send Controls RetryPressed
show Retry
send Controls RetryReleased
frames 64
show
send Controls GoPressed
frames 30
show " + Bike, Game.Rider));
			Assert.Contains("SaveLifeLine=2", shows[0]);
			Assert.Contains("sprite Retry_down", shows[1]);
			Assert.StartsWith("level 3 ", shows[2]);
			Assert.DoesNotContain("\nCoin1 (", shows[2]);
			Assert.DoesNotContain("\nCoin2 (", shows[2]);
			// The reload keeps the collected coins, the 2/6 tally and the timer: 2 + 1 + 178 + 1 +
			// 64 = 246 frames, about 4.1 s, shown as 0 : 04.
			Assert.Contains("\nCoin3 (", shows[2]);
			Assert.Contains("UILabel text \"2/6\"", shows[2]);
			Assert.Contains("UILabel text \"0 : 04 : ", shows[2]);
			// 30 frames of Go give about half the speed reached after 60 frames.
			Assert.InRange(Game.Number(shows[3], "velocity \\(([\\d.]+)"), 4, 6);
		}

		[Fact]
		public void EndRetryReloadsTheLevelFresh()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + Game.Coins() + Game.Finish + @"frames 60
send Controls RetryEndPressed
show RetryButton
send Controls RetryEndReleased
frames 64
show", Game.Rider));
			Assert.Contains("sprite Retry_down", shows[1]);
			Assert.StartsWith("level 3 ", shows[2]);
			// Retrying from the end page brings back every coin and clears the tally, the timer
			// and the end page.
			Assert.Contains("\nCoin1 (", shows[2]);
			Assert.Contains("UILabel text \"0/6\"", shows[2]);
			Assert.Contains("UILabel text \"0 : 00 : ", shows[2]);
			Assert.DoesNotContain("EndPage", shows[2]);
		}

		[Fact]
		public void NextLoadsTheNextBuildIndex()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + @"send Controls NextPressed
show HUD/NextButton
send Controls NextReleased
frames 35
show", Game.Rider + " DesertStars1=3"));
			Assert.Contains("sprite Next_down", shows[1]);
			// With three stars saved for level 1, Next loads build index 4, the one after level
			// 1's 3.
			Assert.StartsWith("level 4 Level2", shows[2]);
		}

		[Fact]
		public void HomeFromALevelClearsTheTallies()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + "move " + Bike + @" 10 0 0
frames 1
send Controls PausePressed
send Controls PauseReleased
frames 1
send Controls HomePressed
show HomeButton
send Controls HomeReleased
frames 125
show
prefs DisplayMinutes
load 3
frames 2
show CoinLabel", Game.Rider));
			Assert.Contains("sprite Home_down", shows[1]);
			// Home from the pause page reaches the main page within 125 frames and zeroes
			// DisplayMinutes, and reloading level 1 shows no coins carried over.
			Assert.StartsWith("level 0 mainpage", shows[2]);
			Assert.Contains("DisplayMinutes=0", shows[2]);
			Assert.Contains("UILabel text \"0/6\"", shows[3]);
		}

		[Fact]
		public void CoinsAreCollectedWithASound()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + "move " + Bike + " 10 0 0\nframes 1\nshow\nshow CoinLabel", Game.Rider));
			Assert.DoesNotContain("\nCoin1 (", shows[1]);
			Assert.Contains("\nCoin2 (", shows[1]);
			// Coin 1 at x 10 vanishes on contact, and its sound plays at volume 0.4.
			Assert.Contains("AudioSource clip coinsound playing True mute False volume 0.400", shows[1]);
			Assert.Contains("UILabel text \"1/6\"", shows[2]);
		}

		[Fact]
		public void BombBlastsNearbyBodiesCrashesAndIsIgnoredAfter()
		{
			// Bomb2 is tagged Bomb but starts far below the bike, and it is moved beside the bike
			// only after the first crash.
			string[] shows = Game.Shows(Game.Run(Game.Level1 + @"new Bomb2
set Bomb2 GameObject tag Bomb
add Bomb2 Rigidbody
set Bomb2 Rigidbody isKinematic true
add Bomb2 Collider
move Bomb2 0 -20 0
move Bomb 0.5 0 0
frames 2
show
prefs SaveLifeLine
move Bomb2 0.5 0 0
send Controls GoPressed
frames 30
show", Game.Rider));
			Assert.DoesNotContain("\nBomb (", shows[1]);
			Assert.Contains("AudioSource clip explosion playing True", shows[1]);
			Assert.Matches("Crate .*\\n\\tRigidbody velocity \\([-\\d.]+, [1-9][\\d.]*, 0.00\\) angularVelocity \\S+ \\S+ \\S+ gravity\\n", shows[1]);
			Assert.Contains("SaveLifeLine=2", shows[1]);
			// After the crash the second bomb stays in place and unexploded, and Go no longer
			// moves the bike.
			Assert.Contains("\nBomb2 (0.50, 0.00, 0.00) tag Bomb\n\tRigidbody velocity (0.00, 0.00, 0.00) angularVelocity (0.00, 0.00, 0.00) kinematic", shows[2]);
			Assert.Contains("velocity (0.00, 0.00, 0.00)", shows[2].Substring(shows[2].IndexOf("2D motorcycle_new1")));
		}

		[Fact]
		public void RaceTimerRunsAndStopsAtTheFinish()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + "frames 120\nshow TimerLabel\n" + Game.Finish + "show TimerLabel\nframes 120\nshow TimerLabel", Game.Rider));
			Assert.Matches("^0 : 02 : \\d\\d$", Game.Label(shows[1]));
			Assert.Matches("^0 : 02 : \\d\\d$", Game.Label(shows[2]));
			// Reaching the finish freezes the label, so it reads the same 120 frames later.
			Assert.Equal(Game.Label(shows[2]), Game.Label(shows[3]));
		}

		[Fact]
		public void FinishingWithEveryCoinInTimeGivesThreeStars()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + Game.Coins() + Game.Finish + "frames 60\nshow\nprefs DesertStars", Game.Rider));
			Assert.DoesNotContain("\nHUD (", shows[1]);
			foreach (string part in new[] { "EndPage", "Star1", "Star2", "Star3", "NextButton" }) Assert.Matches("\\t" + part + " \\(0.00, 0.00, 0.00\\)\\n", shows[1]);
			Assert.Contains("DesertStars1=3", shows[1]);
		}

		[Fact]
		public void LastLifeOpensThePopupAndTheRewardedVideoRestoresLives()
		{
			// Starting with one life, the crash opens the popup with its 01:60 label, and a retry
			// shows it again; pressing it brings up the wait popup, plays the rewarded video and
			// hides it within 180 frames.
			string[] shows = Game.Shows(Game.Run(Game.Level1 + @"move Bomb 0.5 0 0
frames 2
show LivesPopup
send Controls RetryPressed
send Controls RetryReleased
frames 64
show LivesPopup
send LivesPopup PressRealase
frames 1
show WaitPopup
frames 180
show WaitPopup
frames 2
show
prefs SaveLifeLine
send Controls GoPressed
frames 30
show " + Bike, Game.Rider + " SaveLifeLine=1"));
			foreach (int opened in new[] { 1, 2 }) Assert.Contains("\nLivesPopup (0.00, 0.00, 0.00)\n\tADTIMER\n\tUILabel text \"01:60\"", shows[opened]);
			Assert.Contains("Text text \"Please Wait...\"", shows[3]);
			Assert.DoesNotContain("inactive", shows[3]);
			Assert.Contains("[ads] rewarded video shown", shows[3]);
			Assert.Contains("inactive", shows[4]);
			Assert.StartsWith("level 3 ", shows[5]);
			Assert.DoesNotContain("LivesPopup", shows[5]);
			// The video restores lives to 3, and the level reloads without the popup, so Go drives
			// the bike again.
			Assert.Contains("SaveLifeLine=3", shows[5]);
			Assert.InRange(Game.Number(shows[6], "velocity \\(([\\d.]+)"), 4, 6);
		}

		[Fact]
		public void RocketPadGivesOneStrongPush()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + @"new Pad
add Pad Collider
set Pad Collider isTrigger true
add Pad RocketScript
move Pad 0.5 0 0
frames 2
show " + Bike + @"
frames 30
show " + Bike, Game.Rider));
			// The pad pushes once: the 8.33 seen two frames after contact is unchanged 30 frames
			// later.
			Assert.Contains("velocity (8.33, 0.00, 0.00)", shows[1]);
			Assert.Contains("velocity (8.33, 0.00, 0.00)", shows[2]);
		}

		[Fact]
		public void MusicIsTheThemesClipEasingInTowardsHalfVolume()
		{
			// addsound on a bare Radio plays run in scene 0; Background Music then switches its
			// clip with the build index loaded: ten, snap, lost and after.
			string[] shows = Game.Shows(Game.Run(@"frames 1
new Radio
add Radio AudioSource
add Radio addsound
frames 1
show Radio
load 28
frames 2
show ""Background Music""
load 53
frames 2
show ""Background Music""
load 78
frames 2
show ""Background Music""
load 3
frames 101
show ""Background Music"""));
			Assert.Contains("clip run playing True", shows[1]);
			Assert.Contains("clip ten playing True", shows[2]);
			Assert.Contains("clip snap playing True", shows[3]);
			Assert.Contains("clip lost playing True", shows[4]);
			Assert.Contains("clip after playing True", shows[5]);
			// After 101 frames the volume has only reached about 0.31 while easing towards half.
			Assert.InRange(Game.Number(shows[5], "clip after playing True mute False volume ([\\d.]+)"), 0.31f, 0.32f);
		}
	}
}
