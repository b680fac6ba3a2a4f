// The host's part that Unity's scene files and inspector would play: builds each scene that the scripts name, with their public fields wired.
using System; using System.Collections; using System.Collections.Generic; using UnityEngine; public static class Scenes {

/// <summary>
/// These fields are only reassigned when a builder runs. After another scene loads, they still
/// point to the old scene's objects.
/// </summary>
public static string Current; public static ARManIntroController Intro; public static MaelstromWarning Warning;
public static SpaceTrackingAR Player; public static PlayerTestController TestController; public static Collider PlayerHit;
public static HealthController Health; public static ScoreController Score; public static GhostController Blue, Pink, Orange, Red;
public static WaypointManager Waypoints; public static GameObject PointBall, SuperPowerBall; public static Collider Wall;
public static PatrolManager Patrols; public static AudioManager Audio; public static NetworkBroadcaster Broadcaster;

/// <summary>
/// Register must run before any SceneHost.Load, which looks the name up and throws
/// KeyNotFoundException for one never registered.
/// </summary>
public static void Register () {
	Scene("Intro", () => { Intro = Add<ARManIntroController>("Intro"); Intro.HighscoreView = Add<GUIText>("HighscoreView"); Intro.LastscoreView = Add<GUIText>("LastscoreView"); });
	// A tap on the warning loads Intro, as FeatureTests checks.
	Scene("Warning", () => { Warning = Add<MaelstromWarning>("Warning"); Warning.LevelToLoad = "Intro"; });
	Scene("PACMAN-Level1", Level);
	Scene("Patrol", Patrol);
}

/// <summary>
/// The scene name is recorded before building, so Current is already the new name while the new
/// scripts run Awake and OnEnable.
/// </summary>
static void Scene (string name, Action build) { SceneHost.Register(name, () => { Current = name; build(); }); }

/// <summary>
/// AddComponent runs Awake and OnEnable at once, before the caller assigns any public field. Only
/// Start, run by SceneHost on the next frame, sees the fields wired.
/// </summary>
static T Add<T> (string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }

/// <summary>
/// Only the parent link is set; the child's position is its own field and does not follow the
/// parent.
/// </summary>
static GameObject Child (string name, Component parent) { GameObject child = new GameObject(name); child.transform.parent = parent.transform; return child; }

static void Level () {
	Player = Add<SpaceTrackingAR>("ARCamera"); Player.transform.position = new Vector3(0, 1.6f, 0); GameObject camera = Player.gameObject;
	// The CharacterController is the one Move call moves, so steps shift the camera's own
	// transform.
	Player.Character = camera.AddComponent<CharacterController>(); Player.CharacterControllerUsed = true; Player.TRACE = true;
	camera.AddComponent<PointCollector>(); TestController = camera.AddComponent<PlayerTestController>(); TestController.Character = Player.Character;
	// Beacon and the ghosts recognise the player by this name, PLAYERHIT.
	PlayerHit = Child("PLAYERHIT", camera.transform).AddComponent<Collider>();
	Player.CallibrationInstructions = Add<GUIText>("CallibrationInstructions"); Player.StepCounter = Add<GUIText>("StepCounter");
	Player.Tracer1 = Add<GUIText>("Tracer1"); Player.Tracer2 = Add<GUIText>("Tracer2"); Player.Tracer3 = Add<GUIText>("Tracer3");
	Health = Add<HealthController>("HealthController"); Health.HealthTextView = Add<GUIText>("HealthTextView"); Health.DeathView = Add<GUIText>("DeathView");
	// The overlay starts grey at half alpha. FeatureTests expects this colour after the first hit
	// and a reddish one after the second.
	Health.DamageScreenView = Add<GUITexture>("DamageScreenView"); Health.DamageScreenView.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	Score = Add<ScoreController>("ScoreController"); Score.ScoreView = Add<GUIText>("ScoreView");
	MainGhostManager ghosts = Add<MainGhostManager>("MainGhostManager");
	// Each ghost gets a direction code and a start. FeatureTests shows code 1 moving Blue 0.25
	// along -x per frame, and code 3 facing -z.
	ghosts.Blue = Blue = Ghost("BlueGhostContainer", GhostTypes.BLUE, 1, new Vector3(10, 2, 20)); ghosts.Pink = Pink = Ghost("PinkGhostContainer", GhostTypes.PINK, 3, new Vector3(2, 2, 30));
	ghosts.Orange = Orange = Ghost("OrangeGhostContainer", GhostTypes.ORANGE, 0, new Vector3(-2, 2, 30)); ghosts.Red = Red = Ghost("RedGhostContainer", GhostTypes.RED, 1, new Vector3(0, 2, 28));
	Waypoints = Add<WaypointManager>("WaypointManager");
	// Each waypoint is placed at height 0 with the direction codes open there. For example, (0,
	// 20, 0, 1, 2, 3) lies at x 0, z 20 and allows every code.
	Waypoints.Waypoints = new[] { Waypoint(0, 0, 0, 2), Waypoint(0, 20, 0, 1, 2, 3), Waypoint(10, 20, 1, 3), Waypoint(-10, 20, 0, 3), Waypoint(0, 33.8f, 3) };
	// Pellets are bare objects told apart by name. RuleTests' fresh object named SUPERPOWERBALL
	// also works as a power pellet.
	PointBall = new GameObject("PointBall"); SuperPowerBall = new GameObject("SUPERPOWERBALL"); Wall = Add<Collider>("Wall");
}

static GhostController Ghost (string name, GhostTypes type, int direction, Vector3 position) {
	GhostController ghost = Add<GhostController>(name); ghost.Type = type; ghost.GhostDirection = direction; ghost.transform.position = position;
	// DeadGhost starts inactive, so every ghost begins in its alive form.
	ghost.gameObject.AddComponent<Collider>(); ghost.AliveGhost = Child("AliveGhost", ghost); ghost.DeadGhost = Child("DeadGhost", ghost);
	ghost.DeadGhost.SetActive(false); return ghost;
}

static Transform Waypoint (float x, float z, params int[] directions) {
	Waypoint waypoint = Add<Waypoint>("Waypoint"); waypoint.Directions = directions; waypoint.transform.position = new Vector3(x, 0, z); return waypoint.transform;
}

static void Patrol () {
	// The patrol scene needs only a camera object carrying the PLAYERHIT collider that beacons
	// accept.
	PlayerHit = Child("PLAYERHIT", new GameObject("ARCamera").transform).AddComponent<Collider>();
	PatrolSystem first = PatrolSystem("PatrolA"), second = PatrolSystem("PatrolB");
	// The array order is the order in which view switches move through the patrols, wrapping from
	// the last to the first.
	Patrols = Add<PatrolManager>("PatrolManager"); Patrols.Patrols = new[] { first, second };
	// The clip's name, beacon, is what the tests find in the source's played list.
	Audio = Add<AudioManager>("AudioManager"); Audio.Source = Audio.gameObject.AddComponent<AudioSource>(); Audio.BeaconClip = new AudioClip { name = "beacon" };
	// OnEnable, run by AddComponent, binds the UDP socket on the default Port straight away. A
	// port set after this line would not be used.
	Broadcaster = Add<NetworkBroadcaster>("NetworkBroadcaster");
}

static PatrolSystem PatrolSystem (string name) {
	// Each patrol gets three beacons and three paths, named for example PatrolABeacon0 and
	// PatrolAPath0.
	PatrolSystem patrol = Add<PatrolSystem>(name); patrol.Beacons = new GameObject[3]; patrol.PatrolPaths = new GameObject[3];
	for(int i = 0; i < 3; i++) { patrol.Beacons[i] = Add<Beacon>(name + "Beacon" + i).gameObject; patrol.PatrolPaths[i] = new GameObject(name + "Path" + i); }
	return patrol;
}
}
