// A plain stand-in for the Unity engine, not Unity: the touch screen, keys and motion sensors (their values set by the host),
// PlayerPrefs in memory, the HUD elements (nothing is drawn), colliders without physics, and the audio device (it logs and keeps what it plays).
using System; using System.Collections.Generic;
namespace UnityEngine {
public static class Input {
	public static bool tapped;
	public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
	public static bool isGyroAvailable = true;
	public static readonly Gyroscope gyro = new Gyroscope();
	public static bool GetMouseButtonDown(int button) => button == 0 && tapped;
	public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
}
public class Gyroscope {
	public bool enabled;
	public float updateInterval;
	public Vector3 userAcceleration;
	public Quaternion attitude = Quaternion.identity;
}
public static class PlayerPrefs {
	static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
	public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out int value) ? value : defaultValue;
	public static void SetInt(string key, int value) => prefs[key] = value;
	public static void DeleteAll() => prefs.Clear();
}
public static class Application { public static void LoadLevel(string name) => SceneHost.levelToLoad = name; }
public static class RenderSettings { public static Color fogColor; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public class GUIText : Behaviour { public string text; }
public class GUITexture : Behaviour { public Color color; }
public class Collider : Component { }
public class CharacterController : Collider {
	public CollisionFlags Move(Vector3 motion) { transform.position += motion; return CollisionFlags.None; }
}
public class ControllerColliderHit { public GameObject gameObject; public Transform transform => gameObject.transform; }
public enum CollisionFlags { None }
public enum ScreenOrientation { Unknown }
public class AddComponentMenuAttribute : Attribute { public AddComponentMenuAttribute(string menuName) { } }
public class WaitForSeconds { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
public class WaitForEndOfFrame { }
// A blank placeholder for a sound: it has a name and no samples.
public class AudioClip : Object { }
public class AudioSource : Behaviour {
	public readonly List<AudioClip> played = new List<AudioClip>();
	public void PlayOneShot(AudioClip clip) { played.Add(clip); Debug.Log("AudioSource plays " + clip.name); }
}
}
