/*
 * Adds single game components to bare objects in Play runs and judges them by their show output:
 * mesh merging, click buttons, camera following, key movement, spinning, physics pushes,
 * explosions, timed hiding, a worker-thread timer, a loading bar and log lines. Timings rely on 60
 * frames a second, as the rotation and movement results bear out. Button builds the shared click
 * setup, and one check creates a Lock_store inside the test process itself.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ComponentTests
	{
		[Fact]
		public void CombineChildrenMergesMeshesPerMaterialInTheParentsSpace()
		{
			string shown = Game.Shows(Game.Run(@"frames 1
new Rock
move Rock 2 0 0
new Left Rock
move Left 5 0 0
new Right Rock
move Right 2 3 0
add Left MeshFilter
set Left MeshFilter sharedMesh Tri
add Left MeshRenderer
set Left MeshRenderer material Stone
add Right MeshFilter
set Right MeshFilter sharedMesh Tri
add Right MeshRenderer
set Right MeshRenderer material Stone
add Rock CombineChildren
frames 2
show Rock"))[1];
			// Left sits 3 to the right of Rock and Right sits 3 above it, so Tri's corners are
			// shifted by (3, 0, 0) and (0, 3, 0) into Rock's space; both children share Stone, so
			// one combined mesh and a single MeshRenderer remain.
			Assert.Equal(1, Game.Count(shown, "Combined mesh"));
			Assert.Contains("MeshFilter mesh Mesh vertices (3.00, 0.00, 0.00) (4.00, 0.00, 0.00) (3.00, 1.00, 0.00) (0.00, 3.00, 0.00) (1.00, 3.00, 0.00) (0.00, 4.00, 0.00)\n\t\tMeshRenderer material Stone", shown);
			Assert.Equal(1, Game.Count(shown, "MeshRenderer"));
			// Runs in the test process, not in Play: adding the component is enough to make it the
			// static instance.
			Lock_store locks = new GameObject("Locks").AddComponent<Lock_store>();
			Assert.Same(locks, Lock_store.instance);
		}

		/// <summary>
		/// A button of that type under the kept Ads object at (100, 100), with a speaker for its click;
		/// each "=" in settings begins a set of one of its fields.
		/// </summary>
		static string Button(string type, string settings, string clicks)
		{
			// For homebtn, "=count 2\n" becomes "set homebtn homebtn count 2\n"; the settings come
			// before the one frame that precedes the clicks.
			return Game.Run("frames 1\nnew Speaker Ads\nadd Speaker AudioSource\nnew " + type + " Ads\nmove " + type + " 100 100 0\nadd " + type + " Collider\nadd " + type + " MeshRenderer\nadd "
				+ type + " " + type + "\n" + settings.Replace("=", "set " + type + " " + type + " ") + "frames 1\n" + clicks);
		}

		[Fact]
		public void SceneButtonsLoadToggleAndPause()
		{
			foreach (string loader in new[] { "homebtn", "next_btn", "playbtn1" })
			{
				// These three buttons load on press: one frame after mouse down, the show already
				// reports level 2 with the Down texture, and the click clip is playing on Speaker.
				string[] pressed = Game.Shows(Button(loader, "=count 2\n=maincamera Speaker\n=button_click_1 Click\n=image1 Up\n=image2 Down\n",
					"mouse 100 100 down\nframes 1\nshow " + loader + "\nshow Speaker\nmouse 100 100 up\nframes 1\nshow " + loader));
				Assert.StartsWith("level 2 ", pressed[1]);
				Assert.Contains("texture Down", pressed[1]);
				Assert.Contains("clip Click playing True", pressed[2]);
				Assert.Contains("texture Up", pressed[3]);
			}
			// Here pressing only swaps the texture, and level 2 loads after the release.
			string[] retry = Game.Shows(Button("retry_btn", "=count 2\n=maincamera Speaker\n=image2 Down\n",
				"mouse 100 100 down\nframes 1\nshow retry_btn\nmouse 100 100 up\nframes 1\nshow retry_btn"));
			Assert.StartsWith("level 0 ", retry[1]);
			Assert.Contains("texture Down", retry[1]);
			Assert.StartsWith("level 2 ", retry[2]);
			string[] toggle = Game.Shows(Button("button_script", "=count 1\n=maincamera Speaker\n=image1 Up\n",
				"add Speaker button_script\nmouse 100 100 down\nmouse 100 100 up\nframes 1\nshow button_script"));
			Assert.StartsWith("level 1 ", toggle[1]);
			Assert.Contains("texture Up", toggle[1]);
			// The show before any click proves that the sound starts on; one click switches the
			// texture to Off and sets the listener volume to 0.
			string[] sound = Game.Shows(Button("Sound_btn", "=soundOn On\n=soundOff Off\n",
				"show Sound_btn\nmouse 100 100 down\nmouse 100 100 up\nframes 1\nshow Sound_btn"));
			Assert.Contains("texture On", sound[1]);
			Assert.Contains("texture Off", sound[2]);
			Assert.Contains("listener volume 0\n", sound[2]);
			// A first press pauses with timeScale 0 and the Down texture; a release and a second
			// press resume with timeScale 1 and the Up texture.
			string[] pause = Game.Shows(Button("pause_btn", "=cam \"Main Camera\"\n=maincemera Speaker\n=toogle true\n=image1 Up\n=image2 Down\n",
				"mouse 100 100 down\nframes 1\nshow pause_btn\nmouse 100 100 up\nmouse 100 100 down\nframes 1\nshow pause_btn"));
			Assert.Contains("timeScale 0,", pause[1]);
			Assert.Contains("texture Down", pause[1]);
			Assert.Contains("timeScale 1,", pause[2]);
			Assert.Contains("texture Up", pause[2]);
			// One press lifts Main Camera to y 0.50; a press made after the camera is moved to
			// 47.5 leaves it at 47.5. The downbutton copy has no fields set and still must not
			// print an error.
			string[] lift = Game.Shows(Game.Run("frames 1\nnew upbutton\nmove upbutton 100 100 0\nadd upbutton Collider\nadd upbutton MeshRenderer\nadd upbutton updowncamara\nset upbutton updowncamara maincam \"Main Camera\"\n"
				+ "set upbutton updowncamara image2 Down\nnew downbutton\nadd downbutton updowncamara\nframes 1\nmouse 100 100 down\nframes 1\nshow \"Main Camera\"\nshow upbutton\nmove \"Main Camera\" 0 47.5 -10\nmouse 100 100 up\nmouse 100 100 down\nframes 1\nshow \"Main Camera\""));
			Assert.Contains("Main Camera (0.00, 0.50, -10.00)", lift[1]);
			Assert.Contains("texture Down", lift[2]);
			Assert.Contains("Main Camera (0.00, 47.50, -10.00)", lift[3]);
		}

		[Fact]
		public void CameraFollowsTheTargetsHeightOnceFollowSetsControlcam()
		{
			string[] shows = Game.Shows(Game.Run(@"frames 1
new Target
move Target 3 7 0
new Cam
move Cam 4 1 -30
add Cam moveCamara
set Cam moveCamara target Target
frames 2
show Cam
new Agent
new Follower
add Follower follow
set Follower follow target Target
set Follower follow agent Agent
frames 2
show Cam
show Agent"));
			// moveCamara alone leaves Cam at y 1; once follow points at Target, Cam takes Target's
			// y of 7 but keeps its x and z, and Agent is placed on Target.
			Assert.Contains("Cam (4.00, 1.00, -30.00)", shows[1]);
			Assert.Contains("Cam (4.00, 7.00, -30.00)", shows[2]);
			Assert.Contains("Agent (3.00, 7.00, 0.00)", shows[3]);
		}

		[Fact]
		public void KeysWAndSMoveAlongForward()
		{
			// A speed of 6 for 30 frames gives 6 × 0.5 s = 3 along z; S held for 60 frames then
			// gives 3 − 6 × 1 s = −3.
			string[] shows = Game.Shows(Game.Run("frames 1\nnew Box\nadd Box A\nset Box A speed 6\nkey W down\nframes 30\nshow Box\nkey W up\nkey S down\nframes 60\nshow Box"));
			Assert.Contains("Box (0.00, 0.00, 3.00)", shows[1]);
			Assert.Contains("Box (0.00, 0.00, -3.00)", shows[2]);
		}

		[Fact]
		public void RotationTurns200DegreesASecondAboutZ()
		{
			// 30 frames make half a second, so 200 degrees a second gives 100 about z.
			Assert.Contains("Spin (0.00, 0.00, 0.00) rotation (0.00, 0.00, 100.00)", Game.Run("frames 1\nnew Spin\nadd Spin rotation\nframes 30\nshow Spin"));
		}

		[Fact]
		public void EjectTurnsGravityOnAndPushesOnce()
		{
			string[] shows = Game.Shows(Game.Run("frames 1\nnew Crate\nadd Crate Eject\nset Crate Eject force 60,0,0\nset Crate Eject torque 0,0,6\nframes 1\nshow Crate\nframes 1\nshow Crate"));
			// One frame's push gives 60/60 = 1 and 6/60 = 0.10, and gravity adds about −9.81/60 ≈
			// −0.16 to y each frame; x staying at 1 after a second frame shows that the push is
			// not repeated.
			Assert.Contains("Rigidbody velocity (1.00, -0.16, 0.00) angularVelocity (0.00, 0.00, 0.10) gravity\n\tEject", shows[1]);
			Assert.Contains("Rigidbody velocity (1.00, -0.33, 0.00) angularVelocity (0.00, 0.00, 0.10) gravity", shows[2]);
		}

		[Fact]
		public void ExplosionPushesPipBodiesAndItself()
		{
			string[] shows = Game.Shows(Game.Run(@"frames 1
new Shell
add Shell Rigidbody
set Shell Rigidbody useGravity false
add Shell Collider
add Shell explosion
set Shell explosion radius 5
set Shell explosion power 600
new Pipe
set Pipe GameObject tag pip
add Pipe Rigidbody
set Pipe Rigidbody useGravity false
add Pipe Collider
move Pipe 0.8 0 0
new Rock
add Rock Rigidbody
set Rock Rigidbody useGravity false
add Rock Collider
move Rock -0.8 0 0
frames 2
show"));
			// Shell, Pipe and Rock are 0.8 apart, inside radius 5; only the pip-tagged Pipe is
			// pushed up and away, Shell gets a purely upward velocity, and the untagged Rock stays
			// still.
			Assert.Matches("Shell .*\\n\\tRigidbody velocity \\(0.00, [1-9]", shows[1]);
			Assert.Matches("Pipe .*\\n\\tRigidbody velocity \\([1-9][\\d.]*, [1-9]", shows[1]);
			Assert.Matches("Rock .*\\n\\tRigidbody velocity \\(0.00, 0.00, 0.00\\)", shows[1]);
		}

		[Fact]
		public void BombExplosionFreesJointedPiecesAndCrashes()
		{
			string[] shows = Game.Shows(Game.Run(Game.Level1 + @"new Piece
add Piece Rigidbody
set Piece Rigidbody useGravity false
add Piece Joint
set Piece Joint connectedBody Crate
move Piece 3 10 0
new Loose
add Loose Rigidbody
set Loose Rigidbody isKinematic true
set Loose Rigidbody useGravity false
move Loose 3 -10 0
new TNT
add TNT Collider
add TNT BombExplosionScript
set TNT BombExplosionScript rigidbodiesJoint Piece
set TNT BombExplosionScript rigidbodies Loose
move TNT 0.8 0 0
frames 2
show
prefs SaveLifeLine", Game.Rider));
			Assert.DoesNotContain("TNT", shows[1]);
			// After the blast TNT is gone, Piece's joint has lost its body but gained breakForce 5
			// and a SphereCollider, and Loose has dropped its kinematic flag and moves upward.
			Assert.Matches("Piece .*\\n\\tRigidbody velocity \\([-\\d.]+, [1-9][\\d.]*, 0.00\\) .*\\n\\tJoint connectedBody none breakForce 5\\n\\tSphereCollider\\n", shows[1]);
			Assert.Matches("Loose .*\\n\\tRigidbody velocity \\([-\\d.]+, [1-9][\\d.]*, 0.00\\) angularVelocity \\S+ \\S+ \\S+\\n", shows[1]);
			Assert.Contains("SaveLifeLine=2", shows[1]);
		}

		[Fact]
		public void TimedScriptsHideAndShowTheirObjects()
		{
			// At 60 frames both Splash and Blink are up, by 130 frames both are gone, and by 160
			// frames TheGreatActivator has brought Blink back.
			string[] shows = Game.Shows(Game.Run(@"frames 1
new Blink
add Blink DelayedDeactivation
new Activator
add Activator TheGreatActivator
set Activator TheGreatActivator targets Blink
new Splash
add Splash delay_texture
frames 60
show
frames 70
show
frames 30
show"));
			Assert.Contains("\nSplash (", shows[1]);
			Assert.Contains("\nBlink (", shows[1]);
			Assert.DoesNotContain("\nSplash (", shows[2]);
			Assert.DoesNotContain("\nBlink (", shows[2]);
			Assert.Contains("\nBlink (", shows[3]);
		}

		[Fact]
		public void Timer1CountsToTwentySecondsOnAWorkerThreadThenEnds()
		{
			int passes = 0;
			string last = null;
			string output = Game.Run("frames 1\nnew Watch\nadd Watch timer1\nframes 1\nsleep 22\nshow Watch", null, null, line =>
			{
				if (!line.StartsWith("second ")) return true;
				passes++;
				last = line;
				return false;
			});
			Assert.Contains("hey in thread\n", output);
			Assert.True(passes > 1000);
			// The last count lies between 20.0005 and 20.1, so the thread stops just past twenty
			// seconds; more than 1000 lines show that it counts in fine steps.
			Assert.InRange(double.Parse(last.Substring(7), CultureInfo.InvariantCulture), 20.0005, 20.1);
			Assert.EndsWith("\ttimer1\n", output);
		}

		[Fact]
		public void LoadingScriptsStageButtonLoadsSceneOneWithABar()
		{
			// A press at (100, 520) starts the load: two frames later the bar is drawn at (300,
			// 800, 60, 25), and five frames after that level 1 is up.
			string[] shows = Game.Shows(Game.Run("frames 1\nnew Loader\nadd Loader LoadingScript\nset Loader LoadingScript progressBar Bar\nframes 1\nmouse 100 520 down\nframes 2\nshow Loader\nframes 5\nshow"));
			Assert.Contains("gui DrawTexture Bar (300.00, 800.00, 60.00, 25.00)", shows[1]);
			Assert.StartsWith("level 1 ", shows[2]);
		}

		[Fact]
		public void AbcAndLevelPagePluginLog()
		{
			string output = Game.Run("frames 1\nnew Clicker\nadd Clicker abc\nsend Clicker Abc\nload 2\nframes 2");
			Assert.Contains("\nClicked\n", output);
			Assert.Contains("\nlog in adddd in level\n", output);
		}
	}
}
