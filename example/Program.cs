// The start: plays one session as a user would, doing the host's part that Unity and the phone would do: it loads the scenes,
// runs the frames, and hands in the taps, the sensor readings and the contacts that physics would report.
using System; using System.Collections.Generic; using System.Linq; using System.Net.Sockets; using System.Threading; using UnityEngine;

Scenes.Register();
// The first frame after loading runs each script's Start, so the intro's score texts are filled
// before ShowIntro reads them.
SceneHost.Load("Intro"); SceneHost.Frames(1);
ShowIntro();
Tap();

// The phone is held still and upright, its camera looking ahead, while the game calibrates.
Input.gyro.attitude = Quaternion.Euler(new Vector3(90, 180, 0));
List<string> instructions = new List<string>();
// Each distinct text of the calibration label is recorded once, one frame at a time; a text equal
// to the last one kept is skipped. The loop ends only when the label turns empty, so it relies on
// calibration finishing.
do { SceneHost.Frames(1); string text = Scenes.Player.CallibrationInstructions.text; if(instructions.Count == 0 || instructions[^1] != text) { instructions.Add(text); } } while(instructions[^1] != string.Empty);
Show("Calibration", string.Join(" | ", instructions));
Show("Ghosts released", Ghosts());
// At the host's fixed 0.02 s per frame, 15.2 s is rounded to 760 frames.
SceneHost.Seconds(15.2f);
Show("Ghosts 15.2 s later", Ghosts());

Vector3 start = Scenes.Player.transform.position;
// The acceleration is held for three frames and then cleared for twelve. The effect shows only in
// the position and step count printed next.
Input.gyro.userAcceleration = new Vector3(0.3f, 0.2f, 0.3f); SceneHost.Frames(3);
Input.gyro.userAcceleration = Vector3.zero; SceneHost.Frames(12);
Show("Walked", start + " -> " + Scenes.Player.transform.position + ", steps " + Scenes.Player.StepCounter.text);

Pick(Scenes.PointBall);
Show("Ate a pellet", "score " + Scenes.Score.ScoreView.text);
Pick(Scenes.SuperPowerBall);
Show("Ate the power pellet", "fog " + RenderSettings.fogColor + ", ghosts edible: " + Scenes.Pink.DeadGhost.activeSelf);
// Contact hands the pink ghost's scripts the player's PLAYERHIT collider, as a physics trigger
// would.
Contact(Scenes.Pink.gameObject, Scenes.PlayerHit);
Show("Ate the pink ghost", "score " + Scenes.Score.ScoreView.text + ", pink back at " + Scenes.Pink.transform.position + ", edible: " + Scenes.Pink.DeadGhost.activeSelf);
// Waypoints[1] sits at x 0, z 20, with all four direction codes open.
Contact(Scenes.Waypoints.Waypoints[1].gameObject, Scenes.Blue.GetComponent<Collider>());
Show("Blue ghost at a waypoint", "heading " + Scenes.Blue.GhostDirection);
Contact(Scenes.Blue.gameObject, Scenes.Wall);
Show("Blue ghost hit the wall", "now at " + Scenes.Blue.transform.position);
// Pink is alive again after being eaten, so each contact costs health. The 3 s wait after each hit
// matters because RuleTests shows that hits within three seconds of the last are ignored.
for(int hit = 1; hit <= 3; hit++) {
	Contact(Scenes.Pink.gameObject, Scenes.PlayerHit);
	Show("Pink ghost hit the player", "health " + Scenes.Health.HealthTextView.text + ", damage overlay " + Scenes.Health.DamageScreenView.enabled + " " + Scenes.Health.DamageScreenView.color + ", death shown: " + Scenes.Health.DeathView.enabled);
	SceneHost.Seconds(3);
}
// Three hits take the three health points. Death loads the warning 2 s later, inside the last 3 s
// wait.
Show("Scene", Scenes.Current);
// The tap's frame only marks the next level, which SceneHost loads at the end of that frame. The
// extra frame lets the new scene's Start fill its texts.
Tap();
SceneHost.Frames(1);
ShowIntro();

SceneHost.Load("Patrol"); SceneHost.Frames(1);
Show("Patrol", Shown());
Contact(Scenes.Patrols.Patrols[0].Beacons[0], Scenes.PlayerHit);
Show("Reached the beacon", "played " + Scenes.Audio.Source.played.Last().name + "; shown: " + Shown());
// A one-byte datagram goes over loopback to the port the broadcaster bound when it was added.
using(UdpClient sender = new UdpClient()) { sender.Send(new byte[] { 1 }, 1, "127.0.0.1", Scenes.Broadcaster.Port); }
// The pause lets the datagram reach the socket, because Update reads only what is already
// Available.
Thread.Sleep(200); SceneHost.Frames(1);
Show("View switch received", Shown());

static void Show (string what, string screen) { Console.WriteLine(what + ": " + screen); }

static void ShowIntro () { Show(Scenes.Current, Scenes.Intro.HighscoreView.text + ", " + Scenes.Intro.LastscoreView.text); }

// SceneHost clears Input.tapped at the end of every frame, so the tap counts for that one frame
// only.
static void Tap () { Input.tapped = true; SceneHost.Frames(1); Show("Tap", "now in " + Scenes.Current); }

// Pick gives the player's scripts the collision report a CharacterController would raise when
// touching the pickup.
static void Pick (GameObject pickup) { Scenes.Player.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = pickup }); SceneHost.Frames(1); }

static void Contact (GameObject target, Collider other) { target.SendMessage("OnTriggerEnter", other); SceneHost.Frames(1); }

static string Ghosts () { return string.Join(", ", new[] { Scenes.Blue, Scenes.Pink, Scenes.Orange, Scenes.Red }.Select(g => g.name + " " + g.transform.position)); }

// Shown lists, in patrol order, the names of the beacons and paths that are active.
static string Shown () { return string.Join(" ", Scenes.Patrols.Patrols.SelectMany(p => p.Beacons.Concat(p.PatrolPaths)).Where(o => o.activeSelf).Select(o => o.name)); }
