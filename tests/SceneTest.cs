// Each test loads its scene afresh through the example's scene builders and plays the host's part; the scripts keep
// static singletons and events, so the tests run one at a time.
using System.Collections.Generic; using System.Linq; using System.Net.Sockets; using System.Threading; using UnityEngine; using Xunit;
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest {
	protected static readonly Vector3 Home = new Vector3(0, 2, 33.8f);

	protected SceneTest () {
		Scenes.Register(); PlayerPrefs.DeleteAll(); Input.tapped = false; Input.axes.Clear(); Input.isGyroAvailable = true;
		Input.gyro.userAcceleration = Vector3.zero; Input.gyro.attitude = Quaternion.Euler(new Vector3(90, 180, 0));
	}

	protected static void Load (string scene) { SceneHost.Load(scene); SceneHost.Frames(1); }

	// Calibration ends and the blue ghost is released about 14.2 s after the level starts.
	protected static void Calibrated () { Load("PACMAN-Level1"); SceneHost.Seconds(14.3f); }

	protected static void Tap () { Input.tapped = true; SceneHost.Frames(1); }

	protected static void Contact (Component target, Collider other) { target.gameObject.SendMessage("OnTriggerEnter", other); }

	protected static void Pick (GameObject pickup) { Scenes.Player.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = pickup }); SceneHost.Frames(1); }

	protected static void Die () { for(int hit = 0; hit < 3; hit++) { SceneHost.Seconds(3); Contact(Scenes.Red, Scenes.PlayerHit); } SceneHost.Frames(1); }

	protected static void Walk (float x, float y, float z, int frames) { Input.gyro.userAcceleration = new Vector3(x, y, z); SceneHost.Frames(frames); }

	protected static void Switch (int datagrams) {
		using(UdpClient sender = new UdpClient()) { for(int i = 0; i < datagrams; i++) { sender.Send(new byte[] { 1 }, 1, "127.0.0.1", Scenes.Broadcaster.Port); } }
		Thread.Sleep(200); SceneHost.Frames(1);
	}

	protected static string[] Shown () { return Scenes.Patrols.Patrols.SelectMany(p => p.Beacons.Concat(p.PatrolPaths)).Where(o => o.activeSelf).Select(o => o.name).ToArray(); }

	protected static void Near (Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 0.001f, expected + " expected, was " + actual); }
}
