// The rules the features rest on: their branches, thresholds and locks, one path each.
using System.Linq; using UnityEngine; using Xunit;

public class RuleTests : SceneTest {
	[Fact] public void HitsWithinThreeSecondsOfAHitAreIgnored () {
		Load("PACMAN-Level1"); Contact(Scenes.Red, Scenes.PlayerHit);
		// 2.9 s plus a frame after a hit is still inside the lockout, so health stays at 2. At 3.0
		// s, the next hit counts.
		SceneHost.Seconds(2.9f); Contact(Scenes.Red, Scenes.PlayerHit); SceneHost.Frames(1); Assert.Equal("2", Scenes.Health.HealthTextView.text);
		SceneHost.Seconds(0.1f); Contact(Scenes.Red, Scenes.PlayerHit); SceneHost.Frames(1); Assert.Equal("1", Scenes.Health.HealthTextView.text);
	}

	[Fact] public void TheHighscoreIsOnlyWrittenWhenBeaten () {
		// A score of 100 does not beat 5000, so only LASTSCORE changes.
		PlayerPrefs.SetInt("HIGHSCORE", 5000); Load("PACMAN-Level1"); Pick(Scenes.PointBall); Die();
		Assert.Equal(5000, PlayerPrefs.GetInt("HIGHSCORE")); Assert.Equal(100, PlayerPrefs.GetInt("LASTSCORE"));
	}

	[Fact] public void TheStepLockLatchesOnAllAxesAndReleasesAfterTenQuietStepsOnlyWhileWalkingIsAllowed () {
		// Right after loading, before calibration ends, even strong steps leave the camera at its
		// start.
		Load("PACMAN-Level1"); Walk(1, 1, 1, 2); Walk(0, 0, 0, 0); Near(new Vector3(0, 1.6f, 0), Scenes.Player.transform.position);
		// A reading that is weak on one axis (y 0.01) moves nothing, even once calibration is
		// over.
		SceneHost.Seconds(14.3f); Walk(0.1f, 0.01f, 0.1f, 2); Near(new Vector3(0, 1.6f, 0), Scenes.Player.transform.position);
		// Once a step strong on all three axes latches the lock, x alone keeps counting, even
		// after ten quiet steps: three steps give z 6.
		Walk(0.1f, 0.1f, 0.1f, 1); Walk(0.1f, 0, 0, 1); Walk(0, 0, 0, 10); Walk(0.1f, 0, 0, 1); Near(new Vector3(0, 1.6f, 6), Scenes.Player.transform.position);
		// Eleven quiet steps release the lock, so an x-only step no longer moves the camera.
		Walk(0, 0, 0, 11); Walk(0.1f, 0, 0, 1); Near(new Vector3(0, 1.6f, 6), Scenes.Player.transform.position);
		// After death, even steps on every axis leave the camera where it was.
		Die(); Walk(0.1f, 0.1f, 0.1f, 2); Near(new Vector3(0, 1.6f, 6), Scenes.Player.transform.position);
	}

	[Fact] public void GhostsTakeTheWiderGapZOnATieHomeWhileEdibleAndAnyOpenWayWhenNeitherHelps () {
		Calibrated(); GhostController ghost = Scenes.Blue; int[] all = { 0, 1, 2, 3 };
		// At (30, 2, 20), the x gap of 30 beats the z gap of 20, giving code 1. At (20, 2, 20) the
		// gaps tie, and z wins with code 3.
		ghost.transform.position = new Vector3(30, 2, 20); ghost.DecideDirection(all); Assert.Equal(1, ghost.GhostDirection);
		ghost.transform.position = new Vector3(20, 2, 20); ghost.DecideDirection(all); Assert.Equal(3, ghost.GhostDirection);
		// With only codes 0 and 2 open, neither closes a gap, so either one may be picked.
		ghost.DecideDirection(new[] { 0, 2 }); Assert.Contains(ghost.GhostDirection, new[] { 0, 2 });
		// While edible, Blue at (10, 2, 20) takes code 2, heading home rather than toward the
		// player.
		Pick(Scenes.SuperPowerBall); ghost.transform.position = new Vector3(10, 2, 20); ghost.DecideDirection(all); Assert.Equal(2, ghost.GhostDirection);
	}

	[Fact] public void OrangeSendsPinkToAWaypointButNotBlueAndRedMovesNoGhost () {
		Load("PACMAN-Level1");
		// Orange touching Pink moves Pink onto some waypoint's x and z, keeping height 2.
		Contact(Scenes.Orange, Scenes.Pink.GetComponent<Collider>()); Vector3 pink = Scenes.Pink.transform.position;
		Assert.Contains(Scenes.Waypoints.Waypoints, w => w.position.x == pink.x && w.position.z == pink.z); Assert.Equal(2, pink.y);
		// Orange touching Blue, and Red touching Orange, leave both ghosts where they were.
		Contact(Scenes.Orange, Scenes.Blue.GetComponent<Collider>()); Contact(Scenes.Red, Scenes.Orange.GetComponent<Collider>());
		Near(new Vector3(10, 2, 20), Scenes.Blue.transform.position); Near(new Vector3(-2, 2, 30), Scenes.Orange.transform.position);
	}

	[Fact] public void APatrolIgnoresInactiveBeaconsLocksForTwoSecondsAndWraps () {
		Load("Patrol"); Beacon[] beacons = Scenes.Patrols.Patrols[0].Beacons.Select(b => b.GetComponent<Beacon>()).ToArray();
		// A contact with a beacon that is not active is ignored.
		Contact(beacons[1], Scenes.PlayerHit); Assert.Equal("PatrolABeacon0", Shown()[0]);
		// Right after beacon 0 counts, beacon 1 is locked out, so the patrol stays at beacon 1.
		Contact(beacons[0], Scenes.PlayerHit); Contact(beacons[1], Scenes.PlayerHit); Assert.Equal("PatrolABeacon1", Shown()[0]);
		// After 2 s each, beacons 1 and 2 count, and the patrol wraps back to beacon 0. Three
		// beacon sounds were played in all.
		SceneHost.Seconds(2); Contact(beacons[1], Scenes.PlayerHit); SceneHost.Seconds(2); Contact(beacons[2], Scenes.PlayerHit);
		Assert.Equal(new[] { "PatrolABeacon0", "PatrolAPath0" }, Shown()); Assert.Equal(3, Scenes.Audio.Source.played.Count);
	}

	[Fact] public void ABurstOfViewSwitchesSwitchesOnceAndTheLastPatrolWrapsToTheFirst () {
		// Two datagrams in one frame switch only once, to B and not back to A.
		Load("Patrol"); Switch(2); Assert.Equal("PatrolBBeacon0", Shown()[0]);
		// A switch from B, the last patrol, wraps round to A.
		SceneHost.Seconds(1); Switch(1); Assert.Equal("PatrolABeacon0", Shown()[0]);
	}

	[Fact] public void ASecondPowerPelletGivesTheFullTenSecondsAgain () {
		Load("PACMAN-Level1"); Pick(Scenes.SuperPowerBall); SceneHost.Seconds(5);
		// A second power pellet at 5 s restarts the ten seconds: Red is still edible at 14.9 s and
		// alive again at 15 s.
		Pick(new GameObject("SUPERPOWERBALL")); SceneHost.Seconds(9.9f); Assert.True(Scenes.Red.DeadGhost.activeSelf);
		SceneHost.Seconds(0.1f); Assert.True(Scenes.Red.AliveGhost.activeSelf); Assert.Equal(Color.black, RenderSettings.fogColor);
	}
}
