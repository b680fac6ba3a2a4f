// A plain stand-in for the Unity engine, not Unity: objects, components and scripts, whose messages are found by name as Unity finds them.
using System; using System.Collections; using System.Collections.Generic; using System.Linq; using System.Reflection;
namespace UnityEngine {
public class Object {
	internal bool destroyed;
	public virtual string name { get; set; }
	// Destroyed objects read as false, as Unity's do.
	public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
	/// <summary>
	/// Only GameObjects can be destroyed here: a component fails the cast and throws. Unity's
	/// Destroy also removes single components.
	/// </summary>
	public static void Destroy(Object obj) => SceneHost.destroyedObjects.Add((GameObject)obj);
}
public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public override string name { get => gameObject.name; set => gameObject.name = value; }
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour {
	internal bool started;
	internal void Send(string message, params object[] args) =>
		GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
	public void Invoke(string methodName, float time) => SceneHost.invokes.Add((this, methodName, SceneHost.time + time));
	public void CancelInvoke(string methodName) => SceneHost.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
	public void StartCoroutine(IEnumerator routine) => SceneHost.Resume(this, routine);
}
public class GameObject : Object {
	readonly List<Component> components = new List<Component>();
	public Transform transform { get; }
	public bool activeSelf { get; private set; } = true;
	internal IEnumerable<MonoBehaviour> Scripts => components.OfType<MonoBehaviour>().ToList();
	public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); SceneHost.objects.Add(this); }
	public T AddComponent<T>() where T : Component, new() {
		T component = new T { gameObject = this }; components.Add(component);
		if (component is MonoBehaviour script) { script.Send("Awake"); if (activeSelf) script.Send("OnEnable"); }
		return component;
	}
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public void SetActive(bool value) {
		if (value == activeSelf) return;
		activeSelf = value;
		foreach (MonoBehaviour script in Scripts) {
			if (!value) SceneHost.routines.RemoveAll(r => r.owner == script);
			script.Send(value ? "OnEnable" : "OnDisable");
		}
	}
	public void SendMessage(string methodName, object value) { foreach (MonoBehaviour script in Scripts) script.Send(methodName, value); }
}
public class Transform : Component {
	/// <summary>
	/// Position is a plain field, not derived from the parent, so moving a parent leaves its
	/// children in place, unlike Unity.
	/// </summary>
	public Vector3 position;
	public Transform parent;
	public Quaternion localRotation = Quaternion.identity;
	Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;
	public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
	public Vector3 eulerAngles {
		get => rotation.eulerAngles;
		set { Quaternion p = parent == null ? Quaternion.identity : parent.rotation; localRotation = new Quaternion(-p.x, -p.y, -p.z, p.w) * Quaternion.Euler(value); }
	}
	public Vector3 forward => rotation * new Vector3(0, 0, 1);
}
}
