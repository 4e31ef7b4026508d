/* The puzzles: pieces dragged, snapped or sent home, and the endings. */
using UnityEngine;
using Xunit;

public class PuzzleTests {
	[Fact]
	public void PieceIsEnlargedWhileHeldAndSnapsOnlyInItsWindow() {
		Play.Load("quest_1_1");
		GameObject piece = GameObject.Find("Shovel_P"), other = GameObject.Find("Body_P");
		var puzzle = piece.GetComponent<PuzzleBehaviour>();
		// window is the screen point of the hidden target "Shovel", where a drop should snap the
		// piece.
		Vector3 home = piece.transform.position, small = piece.transform.localScale, otherSmall = other.transform.localScale, window = Play.At("Shovel");
		// This is a single frame with the button pressed over the piece. Only the held piece
		// grows.
		Application.Frame(Play.At("Shovel_P"), true);
		Assert.True(piece.transform.localScale.x > small.x);
		Assert.Equal(otherSmall, other.transform.localScale);
		Application.Frame(Play.At("Shovel_P"), false);
		Assert.Equal(small, piece.transform.localScale);
		// beside the window, then above it
		foreach (var wrong in new[] { window + new Vector3(20, 0, 0), window + new Vector3(0, 20, 0) }) {
			Play.Drag("Shovel_P", wrong);
			Assert.Equal(home, piece.transform.position);
			Assert.False(puzzle.isShovel);
		}
		Play.Drag("Shovel_P", window);
		Assert.False(piece.renderer.enabled);
		Assert.True(GameObject.Find("Shovel").renderer.enabled);
		Assert.True(puzzle.isShovel);
	}

	[Fact]
	public void HomeButtonLoadsTitle() {
		Play.Load("quest_1_1");
		Play.Click(Play.At("HomeButton"));
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void ExcavatorEndingRunsOnceAllPiecesArePlaced() {
		Play.Load("quest_1_1");
		// These are found before any frame runs because GameObject.Find skips inactive objects,
		// and the firework and dust are inactive by the later asserts.
		GameObject board = GameObject.Find("Powershovel_bg"), firework = GameObject.Find("CFX_Firework"), dust = GameObject.Find("Tsuchikemuri");
		var camera = GameObject.Find("Main Camera").transform;
		foreach (var part in new[] { "Shovel", "Arm_1", "Body" })
			Play.Drag(part + "_P", Play.At(part));
		// With three of four pieces placed, a second passes and nothing ends.
		Play.Wait(1);
		Assert.True(board.activeSelf);
		Assert.False(firework.activeSelf);
		// The fourth piece ends the puzzle on the same drag: the board hides and the firework
		// shows.
		Play.Drag("Cockpit_P", Play.At("Cockpit"));
		Assert.False(board.activeSelf);
		Assert.True(firework.activeSelf);
		// The timeline runs: 5.5 seconds, firework done, animation playing, camera below 320; then
		// 6 seconds, dust shown, camera past 334; the title loads between 15 and 16 seconds after
		// the last piece.
		Play.Wait(5.5f);
		Assert.False(firework.activeSelf);
		Assert.Equal("Take 001", GameObject.Find("powershovel").animation.playing);
		Assert.True(camera.eulerAngles.y < 320);
		Assert.False(dust.activeSelf);
		Play.Wait(6);
		Assert.True(dust.activeSelf);
		Assert.True(camera.eulerAngles.y > 334);
		Play.Wait(3.5f);
		Assert.Equal("quest_1_1", Application.loadedLevelName);
		Play.Wait(1);
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void MixerTruckEndingRunsOnceAllPiecesArePlaced() {
		Play.Load("quest_1_2");
		GameObject board = GameObject.Find("Mixertruck_bg"), firework = GameObject.Find("CFX_Firework"), concrete = GameObject.Find("ConcreteParticle");
		var node = GameObject.Find("MovieCameraNode");
		foreach (var part in new[] { "MT_1", "MT_2", "MT_3", "MT_4" })
			Play.Drag(part + "_P", Play.At(part));
		// No wait is needed, because the ending starts on the last drag.
		Assert.False(board.activeSelf);
		Assert.True(firework.activeSelf);
		Assert.False(concrete.activeSelf);
		Play.Wait(5.5f);
		Assert.False(firework.activeSelf);
		Assert.True(concrete.activeSelf);
		Assert.Equal("MTAnimation", node.animation.playing);
		// This is 15 seconds after the last piece, so the title is due within one more second.
		Play.Wait(9.5f);
		Assert.Equal("quest_1_2", Application.loadedLevelName);
		Play.Wait(1);
		Assert.Equal("Title", Application.loadedLevelName);
	}

	// the firework's scripts: silent for the frame of enabling, then played; hidden once done
	[Fact]
	public void FireworkRestartsAFrameAfterEnablingAndHidesWhenDone() {
		// Application.scenes is static, so this entry stays registered for later tests.
		Application.scenes["firework"] = () => {
			var g = new GameObject("firework");
			g.AddComponent<ParticleSystem>().duration = 1;
			g.AddComponent<CFX_ShurikenThreadFix>();
			g.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		};
		Play.Load("firework");
		var firework = GameObject.Find("firework");
		var particles = firework.GetComponent<ParticleSystem>();
		Assert.False(particles.enableEmission);
		Application.Frame(Vector3.zero, false);
		Assert.True(particles.enableEmission);
		Assert.True(particles.IsAlive(true));
		Play.Wait(1);
		Assert.True(firework.activeSelf);
		Play.Wait(1);
		Assert.False(firework.activeSelf);
		// OnlyDeactivate leaves it inactive but not destroyed, so the implicit bool is still true.
		Assert.True(firework);
	}
}
