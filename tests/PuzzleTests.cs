/* The puzzles: pieces dragged, snapped or sent home, and the endings. */
using UnityEngine;
using Xunit;

public class PuzzleTests {
	[Fact]
	public void PieceIsEnlargedWhileHeldAndSnapsOnlyInItsWindow() {
		Play.Load("quest_1_1");
		GameObject piece = GameObject.Find("Shovel_P"), other = GameObject.Find("Body_P");
		var puzzle = piece.GetComponent<PuzzleBehaviour>();
		Vector3 home = piece.transform.position, small = piece.transform.localScale, otherSmall = other.transform.localScale, window = Play.At("Shovel");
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
}
