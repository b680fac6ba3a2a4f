// Not Unity's: the host-facing class of this plain stand-in for the Unity engine. The host registers scene builders by name,
// loads a scene and runs frames; each frame runs Start, FixedUpdate, Update, then the due Invokes and coroutines, as Unity does.
using System; using System.Collections; using System.Collections.Generic; using System.Linq;
namespace UnityEngine {
public static class SceneHost {
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	internal static readonly List<GameObject> objects = new List<GameObject>(), destroyedObjects = new List<GameObject>();
	internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
	internal static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
	internal static double time;
	internal static string levelToLoad;

	public static void Register(string name, Action build) => scenes[name] = build;

	public static void Load(string name) {
		foreach (GameObject o in objects.Where(o => o.activeSelf).ToList()) foreach (MonoBehaviour script in o.Scripts) script.Send("OnDisable");
		objects.Clear(); destroyedObjects.Clear(); invokes.Clear(); routines.Clear(); levelToLoad = null;
		scenes[name]();
	}

	public static void Seconds(float seconds) => Frames((int)Math.Round(seconds / Time.deltaTime));

	public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }

	static bool Due(MonoBehaviour owner, double due) => due <= time + 1e-4 && owner.gameObject.activeSelf;

	static void Frame() {
		time += Time.deltaTime;
		List<MonoBehaviour> scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.Scripts).ToList();
		foreach (MonoBehaviour script in scripts.Where(s => !s.started)) { script.started = true; script.Send("Start"); }
		foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeSelf)) script.Send("FixedUpdate");
		foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeSelf)) script.Send("Update");
		foreach (var i in invokes.Where(i => Due(i.owner, i.due)).ToList()) if (invokes.Remove(i)) i.owner.Send(i.method);
		foreach (var r in routines.Where(r => Due(r.owner, r.due)).ToList()) if (routines.Remove(r)) Resume(r.owner, r.routine);
		foreach (GameObject o in destroyedObjects) {
			if (o.activeSelf) foreach (MonoBehaviour script in o.Scripts) script.Send("OnDisable");
			o.destroyed = true; objects.Remove(o);
		}
		destroyedObjects.Clear();
		Input.tapped = false;
		if (levelToLoad != null) Load(levelToLoad);
	}

	// Runs the coroutine to its next yield: WaitForSeconds resumes it when that much frame time has passed, anything else in the next frame.
	internal static void Resume(MonoBehaviour owner, IEnumerator routine) {
		if (routine.MoveNext()) routines.Add((owner, routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime)));
	}
}
}
