// One test for each thing the game does, through the scenes as the program builds them.
using System.Collections.Generic; using System.Linq; using UnityEngine; using Xunit;

public class FeatureTests : SceneTest {
	[Fact] public void IntroShowsTheScoresAndATapStartsTheLevel () {
		// The high score is seeded before loading so the intro shows it. No LASTSCORE is set, so 0
		// is expected.
		PlayerPrefs.SetInt("HIGHSCORE", 700); Load("Intro");
		Assert.Equal("Highscore: 700", Scenes.Intro.HighscoreView.text); Assert.Equal("Last score: 0", Scenes.Intro.LastscoreView.text);
		Tap(); Assert.Equal("PACMAN-Level1", Scenes.Current);
	}

	[Fact] public void WarningWaitsForATapThenLoadsItsLevel () {
		// Fifty frames without a tap leave the warning in place; only the tap moves on.
		Load("Warning"); SceneHost.Seconds(1); Assert.Equal("Warning", Scenes.Current);
		Tap(); Assert.Equal("Intro", Scenes.Current);
	}

	[Fact] public void CalibrationCountsDownThenReleasesTheGhostsInTurn () {
		// Collection starts from what the label holds right after loading, then adds each change.
		Load("PACMAN-Level1"); List<string> shown = new List<string> { Scenes.Player.CallibrationInstructions.text };
		while(shown.Last() != string.Empty) { SceneHost.Frames(1); if(Scenes.Player.CallibrationInstructions.text != shown.Last()) { shown.Add(Scenes.Player.CallibrationInstructions.text); } }
		// Expected sequence: a 3-2-1 countdown, then 60 numbered prompts from 60 down to 1, then
		// three closing lines and the empty text.
		Assert.Equal(new[] { "please stand still!", "callibrating in...", "3", "2", "1", "callibrating!" }.Concat(Enumerable.Range(1, 60).Reverse().Select(i => "stand still please:" + i))
			.Concat(new[] { "callibration complete!", "please walk and play now!", "watch out for ghosts!", "" }), shown);
		// On its first moving frame, Blue has gone 0.25 along -x from (10, 2, 20).
		SceneHost.Frames(1); Near(new Vector3(9.75f, 2, 20), Scenes.Blue.transform.position);
		// 4.98 s is 249 frames. By then Pink is home facing -z, while Orange, released later, has
		// not left its start.
		SceneHost.Seconds(4.98f); Near(Home, Scenes.Pink.transform.position); Near(new Vector3(0, 0, -1), Scenes.Pink.transform.forward);
		Near(new Vector3(-2, 2, 30), Scenes.Orange.transform.position);
	}

	[Fact] public void StepsMoveTheCameraAheadAndShowOnTheTracers () {
		// Two steps move the camera 4 along z, 2 per step. Each tracer shows its axis's reading
		// with the axis letter.
		Calibrated(); Walk(0.1f, 0.1f, 0.1f, 2);
		Near(new Vector3(0, 1.6f, 4), Scenes.Player.transform.position);
		Assert.Equal(new[] { "0.1x", "0.1y", "0.1z", "2" }, new[] { Scenes.Player.Tracer1.text, Scenes.Player.Tracer2.text, Scenes.Player.Tracer3.text, Scenes.Player.StepCounter.text });
		// With TRACE off, the next frame empties both the tracer and the step counter.
		Scenes.Player.TRACE = false; SceneHost.Frames(1); Assert.Equal(string.Empty, Scenes.Player.Tracer1.text + Scenes.Player.StepCounter.text);
	}

	[Fact] public void GhostsMoveEachFrameAndTurnTowardThePlayerAtWaypoints () {
		Calibrated(); Vector3 before = Scenes.Blue.transform.position;
		SceneHost.Frames(1); Near(before + new Vector3(-0.25f, 0, 0), Scenes.Blue.transform.position);
		// From (10, 2, 20), the player at (0, 1.6, 0) is 10 away in x and 20 in z. The wider z gap
		// sends Blue toward -z, code 3.
		Scenes.Blue.transform.position = new Vector3(10, 2, 20); Contact(Scenes.Waypoints.Waypoints[1], Scenes.Blue.GetComponent<Collider>());
		Assert.Equal(3, Scenes.Blue.GhostDirection); Near(new Vector3(0, 0, -1), Scenes.Blue.transform.forward);
		Pick(Scenes.SuperPowerBall); before = Scenes.Blue.transform.position;
		// While ghosts are edible, Blue moves at half speed: 0.125 per frame instead of 0.25.
		SceneHost.Frames(1); Near(before + new Vector3(0, 0, -0.125f), Scenes.Blue.transform.position);
	}

	[Fact] public void GhostContactsWithWallsGhostsAndThePlayer () {
		Calibrated(); Scenes.Blue.transform.position = new Vector3(7, 2, 17);
		// A wall contact puts Blue back at its start, (10, 2, 20).
		Contact(Scenes.Blue, Scenes.Wall); Near(new Vector3(10, 2, 20), Scenes.Blue.transform.position);
		// When two ghosts touch, the other one, Red, is sent home with direction code 0.
		Contact(Scenes.Blue, Scenes.Red.GetComponent<Collider>()); Near(Home, Scenes.Red.transform.position); Assert.Equal(0, Scenes.Red.GhostDirection);
		// A contact while the ghost is alive costs one of the three health points.
		Contact(Scenes.Blue, Scenes.PlayerHit); SceneHost.Frames(1); Assert.Equal("2", Scenes.Health.HealthTextView.text);
		Pick(Scenes.SuperPowerBall); Contact(Scenes.Blue, Scenes.PlayerHit); SceneHost.Frames(1);
		// Eating an edible ghost scores 1000 with no pellets eaten and turns it alive again. Its
		// home position is checked by undoing one frame's move, position minus forward times
		// SPEED.
		Assert.Equal("1000", Scenes.Score.ScoreView.text); Assert.True(Scenes.Blue.AliveGhost.activeSelf); Near(Home, Scenes.Blue.transform.position + Scenes.Blue.transform.forward * -Scenes.Blue.SPEED);
	}

	[Fact] public void PelletsScoreAndThePowerPelletMakesGhostsEdibleForTenSeconds () {
		Load("PACMAN-Level1"); Pick(Scenes.PointBall);
		// The destroyed pellet reads as false through Object's bool conversion, once Pick's frame
		// has passed. Each pellet scores 100.
		Assert.False(Scenes.PointBall); Assert.Equal("100", Scenes.Score.ScoreView.text);
		GhostController[] ghosts = { Scenes.Blue, Scenes.Pink, Scenes.Orange, Scenes.Red };
		Pick(Scenes.SuperPowerBall); Assert.False(Scenes.SuperPowerBall); Assert.Equal(Color.blue, RenderSettings.fogColor);
		Assert.All(ghosts, g => Assert.True(g.DeadGhost.activeSelf && !g.AliveGhost.activeSelf));
		// Ten seconds is 500 frames; after that, the fog turns black again and every ghost is
		// alive.
		SceneHost.Seconds(10); Assert.Equal(Color.black, RenderSettings.fogColor);
		Assert.All(ghosts, g => Assert.True(g.AliveGhost.activeSelf && !g.DeadGhost.activeSelf));
	}

	[Fact] public void HitsCostHealthUntilDeathSavesTheScoresAndWarns () {
		// Health starts at 3. The high score of 50 is set below the 100 scored here, so it will be
		// beaten.
		PlayerPrefs.SetInt("HIGHSCORE", 50); Load("PACMAN-Level1"); Pick(Scenes.PointBall); Assert.Equal("3", Scenes.Health.HealthTextView.text);
		GUITexture overlay = Scenes.Health.DamageScreenView;
		Contact(Scenes.Red, Scenes.PlayerHit); SceneHost.Frames(1);
		Assert.Equal("2", Scenes.Health.HealthTextView.text); Assert.True(overlay.enabled); Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), overlay.color);
		// 1.2 s later, the overlay is hidden again.
		SceneHost.Seconds(1.2f); Assert.False(overlay.enabled);
		// 1 + 60 + 90 frames puts this hit 3.02 s after the first, just past the lockout, so the
		// overlay turns reddish.
		SceneHost.Seconds(1.8f); Contact(Scenes.Red, Scenes.PlayerHit); SceneHost.Frames(1); Assert.Equal(new Color(0.75f, 0.25f, 0.25f, 0.5f), overlay.color);
		SceneHost.Seconds(3); Contact(Scenes.Red, Scenes.PlayerHit); SceneHost.Frames(1);
		// The third hit kills: health 0, death text and overlay shown, and walking stopped.
		Assert.Equal("0", Scenes.Health.HealthTextView.text); Assert.True(Scenes.Health.DeathView.enabled && overlay.enabled); Assert.False(Scenes.Player.groundWalk);
		// The score of 100 is stored as the last score and, since it beats 50, as the high score.
		Assert.Equal(100, PlayerPrefs.GetInt("LASTSCORE")); Assert.Equal(100, PlayerPrefs.GetInt("HIGHSCORE"));
		// The warning loads 2 s after death: it has not loaded at 1.9 s, but has by 2.0 s.
		SceneHost.Seconds(1.9f); Assert.Equal("PACMAN-Level1", Scenes.Current); SceneHost.Seconds(0.1f); Assert.Equal("Warning", Scenes.Current);
	}

	[Fact] public void TestControlsTurnAndMoveThePlayerAndPublishItsPosition () {
		// Without a gyroscope, the test controller moves the player from the axes once
		// isController is set.
		Input.isGyroAvailable = false; Load("PACMAN-Level1"); Scenes.TestController.isController = true;
		// Full Horizontal input turns the camera 3 degrees about y per frame, so 6 after two
		// frames.
		Input.axes["Horizontal"] = 1; SceneHost.Frames(2); Assert.Equal(6, Scenes.Player.transform.localEulerAngles.y, 3);
		Input.axes["Horizontal"] = 0; Input.axes["Vertical"] = 1; Vector3 expected = Scenes.Player.transform.position + Scenes.Player.transform.forward * Scenes.TestController.SPEED;
		SceneHost.Frames(1); Near(expected, Scenes.Player.transform.position);
		Scenes.TestController.isController = false; Scenes.Player.transform.position = new Vector3(3, 1.6f, 4); SceneHost.Frames(1);
		// With the controller off, each frame publishes the camera's x and z in the static XPos
		// and ZPos.
		Assert.Equal((3f, 4f), (PlayerTestController.XPos, PlayerTestController.ZPos));
	}

	[Fact] public void ReachingTheActiveBeaconAdvancesThePatrolAndADatagramSwitchesPatrols () {
		// At first, only the first beacon and the first path of the first patrol are active.
		Load("Patrol"); Assert.Equal(new[] { "PatrolABeacon0", "PatrolAPath0" }, Shown());
		Contact(Scenes.Patrols.Patrols[0].Beacons[0].transform, Scenes.PlayerHit);
		// Reaching the active beacon plays the beacon clip once and activates the next
		// beacon-and-path pair.
		Assert.Equal("beacon", Scenes.Audio.Source.played.Single().name); Assert.Equal(new[] { "PatrolABeacon1", "PatrolAPath1" }, Shown());
		// One datagram switches to patrol B, starting again at its first beacon.
		Switch(1); Assert.Equal(new[] { "PatrolBBeacon0", "PatrolBPath0" }, Shown());
	}
}
