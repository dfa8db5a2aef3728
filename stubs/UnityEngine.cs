// Stand-in for the Unity 4 engine (namespace UnityEngine): the members the game's scripts call, and
// the part the Unity player plays for them: one scene of GameObjects, a frame step and level
// loading. Nothing is drawn or heard; the host program builds each scene and feeds the input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Object {
	string nombre;

	public virtual string name {
		get { return nombre; }
		set { nombre = value; }
	}

	// As in Unity, an object reads as false in a condition when it is missing.
	public static implicit operator bool (Object o) {
		return !ReferenceEquals(o, null);
	}

	public override string ToString () {
		return name + " (" + GetType().FullName + ")";
	}
}

public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

public class GameObject : Object {
	public readonly List<Component> components = new List<Component>();
	public string tag = "Untagged";
	public int layer;
	public bool activeSelf = true;

	public GameObject (string name) {
		this.name = name;
		AddComponent<Transform>();
		Scene.objects.Add(this);
	}

	public bool activeInHierarchy {
		get { return activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy); }
	}

	public void SetActive (bool value) {
		// Only the flag changes here. Unity also calls OnEnable or OnDisable on the object's
		// scripts, which this stub never does.
		activeSelf = value;
	}

	public Component AddComponent (Type type) {
		foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			if (!GetComponent(r.requiredComponent)) AddComponent(r.requiredComponent);
		// No Awake or OnEnable is called when a script is added, unlike Unity, which calls Awake
		// at once on an active object. Here a script's first call is Start, from Scene.Step.
		Component c = (Component)Activator.CreateInstance(type);
		c.gameObject = this;
		components.Add(c);
		return c;
	}

	public T AddComponent<T> () where T : Component {
		return (T)AddComponent(typeof(T));
	}

	public Component GetComponent (Type type) {
		return components.Find(c => type.IsInstanceOfType(c));
	}

	public Component GetComponent (string type) {
		return components.Find(c => c.GetType().Name == type);
	}

	public T GetComponent<T> () where T : Component {
		return (T)GetComponent(typeof(T));
	}

	public Transform transform { get { return (Transform)components[0]; } }
	public Renderer renderer { get { return GetComponent<Renderer>(); } }
	public Collider collider { get { return GetComponent<Collider>(); } }
	public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	public Camera camera { get { return GetComponent<Camera>(); } }
	public Animation animation { get { return GetComponent<Animation>(); } }

	// The first object of the scene with that name that is active in the hierarchy.
	public static GameObject Find (string name) {
		return Scene.objects.Find(o => o.name == name && o.activeInHierarchy);
	}

	public void SendMessage (string methodName) {
		SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
	}

	public void SendMessage (string methodName, object value) {
		SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
	}

	// Calls the method, whatever its access, on every MonoBehaviour of this object.
	public void SendMessage (string methodName, object value, SendMessageOptions options) {
		bool recibido = false;
		foreach (Component c in components.ToArray())
			if (c is MonoBehaviour && Scene.Call(c, methodName, value)) recibido = true;
		if (!recibido && options == SendMessageOptions.RequireReceiver)
			Debug.LogError("SendMessage " + methodName + " has no receiver!");
	}
}

public class Component : Object {
	public GameObject gameObject;

	public override string name {
		get { return gameObject.name; }
		set { gameObject.name = value; }
	}

	public string tag { get { return gameObject.tag; } }
	public Transform transform { get { return gameObject.transform; } }
	public Renderer renderer { get { return gameObject.renderer; } }
	public Collider collider { get { return gameObject.collider; } }
	public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	public Camera camera { get { return gameObject.camera; } }
	public Animation animation { get { return gameObject.animation; } }

	public Component GetComponent (Type type) {
		return gameObject.GetComponent(type);
	}

	public Component GetComponent (string type) {
		return gameObject.GetComponent(type);
	}

	public T GetComponent<T> () where T : Component {
		return gameObject.GetComponent<T>();
	}
}

public enum Space { World, Self }

public class Transform : Component, IEnumerable {
	Transform padre;
	readonly List<Transform> hijos = new List<Transform>();
	public Vector3 localPosition;
	public Vector3 localScale = new Vector3(1, 1, 1);
	public Vector3 eulerAngles;

	public Transform parent {
		get { return padre; }
		set {
			if (padre) padre.hijos.Remove(this);
			padre = value;
			if (padre) padre.hijos.Add(this);
		}
	}

	public Vector3 position {
		// Parent rotation and scale are ignored and the offsets simply add up, unlike Unity, which
		// transforms through the parent's full matrix.
		get { return padre ? padre.position + localPosition : localPosition; }
		set { localPosition = padre ? value - padre.position : value; }
	}

	public int childCount { get { return hijos.Count; } }

	public Transform FindChild (string name) {
		return hijos.Find(h => h.name == name);
	}

	public void Rotate (Vector3 eulerAngles, Space relativeTo) {
		// relativeTo is ignored and the angles are added to eulerAngles, while Unity rotates by a
		// quaternion in world or self space.
		this.eulerAngles = this.eulerAngles + eulerAngles;
	}

	public void Rotate (float xAngle, float yAngle, float zAngle) {
		Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);
	}

	public IEnumerator GetEnumerator () {
		return hijos.ToArray().GetEnumerator();
	}
}

public class MonoBehaviour : Component {
	internal bool iniciado;
	internal readonly List<Coroutine> corrutinas = new List<Coroutine>();

	// Runs the routine at once up to its first yield; the frame step resumes it after that.
	public Coroutine StartCoroutine (IEnumerator routine) {
		Coroutine c = new Coroutine { rutina = routine };
		corrutinas.Add(c);
		c.Avanzar();
		return c;
	}

	public Coroutine StartCoroutine (string methodName) {
		return StartCoroutine((IEnumerator)Scene.Metodo(GetType(), methodName).Invoke(this, null));
	}

	public Coroutine StartCoroutine_Auto (IEnumerator routine) {
		return StartCoroutine(routine);
	}
}

public class Coroutine {
	internal IEnumerator rutina;
	internal int frame;
	internal double hasta;
	internal bool acabada;

	internal void Avanzar () {
		try {
			acabada = !rutina.MoveNext();
		} catch (Exception e) {
			acabada = true;
			Debug.LogException(e);
		}
		WaitForSeconds espera = acabada ? null : rutina.Current as WaitForSeconds;
		frame = Scene.frame;
		hasta = Scene.tiempo + (espera == null ? 0 : espera.seconds);
	}
}

public class WaitForSeconds {
	internal readonly float seconds;

	public WaitForSeconds (float seconds) {
		this.seconds = seconds;
	}
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent : Attribute {
	public readonly Type requiredComponent;

	public RequireComponent (Type requiredComponent) {
		this.requiredComponent = requiredComponent;
	}
}

// The player's part: the loaded scene, the frame step and level loading. The host gives a
// builder for each scene name, as Unity would load that scene's file.
public static class Scene {
	public static readonly List<GameObject> objects = new List<GameObject>();
	public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
	public static string name;
	internal static string pendiente;
	internal static int frame;
	internal static double tiempo;
	internal static float delta;
	static readonly Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();

	public static void Load (string nombre) {
		pendiente = null;
		if (!builders.ContainsKey(nombre)) {
			Debug.LogError("Level '" + nombre + "' couldn't be loaded because it has not been added to the build settings.");
			return;
		}
		objects.Clear();
		name = nombre;
		builders[nombre]();
	}

	// One frame: Start for every active object not started yet (those that a Start shows too),
	// then FixedUpdate, the rigidbodies' motion, Update, coroutines, LateUpdate, and at the end
	// the level that a script asked for.
	public static void Step (float deltaTime) {
		frame++;
		tiempo += deltaTime;
		delta = deltaTime;
		List<MonoBehaviour> nuevos;
		while ((nuevos = Activos(false)).Count > 0)
			foreach (MonoBehaviour b in nuevos) {
				b.iniciado = true;
				Call(b, "Start", null);
			}
		Cada("FixedUpdate");
		foreach (GameObject o in objects.ToArray())
			if (o.rigidbody && o.activeInHierarchy) o.transform.position = o.transform.position + o.rigidbody.velocity * deltaTime;
		Cada("Update");
		foreach (MonoBehaviour b in Activos(true)) {
			foreach (Coroutine c in b.corrutinas.ToArray())
				if (!c.acabada && c.frame < frame && tiempo >= c.hasta) c.Avanzar();
			b.corrutinas.RemoveAll(c => c.acabada);
		}
		Cada("LateUpdate");
		Input.keysDown.Clear();
		if (pendiente != null) Load(pendiente);
	}

	static List<MonoBehaviour> Activos (bool iniciados) {
		List<MonoBehaviour> lista = new List<MonoBehaviour>();
		foreach (GameObject o in objects.ToArray())
			if (o.activeInHierarchy)
				foreach (Component c in o.components.ToArray()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b && b.iniciado == iniciados) lista.Add(b);
				}
		return lista;
	}

	static void Cada (string metodo) {
		// Every started script on an active object gets the call, since this stub's MonoBehaviour
		// has no enabled flag; Unity skips disabled behaviours.
		foreach (MonoBehaviour b in Activos(true))
			if (b.gameObject.activeInHierarchy) Call(b, metodo, null);
	}

	internal static MethodInfo Metodo (Type tipo, string nombre) {
		string clave = tipo.FullName + "." + nombre;
		MethodInfo m;
		if (!metodos.TryGetValue(clave, out m))
			metodos[clave] = m = tipo.GetMethod(nombre, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		return m;
	}

	// Calls a script's method by name; as in Unity, an exception is logged and the frame goes on.
	internal static bool Call (Component c, string metodo, object valor) {
		MethodInfo m = Metodo(c.GetType(), metodo);
		if (m == null) return false;
		try {
			m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new object[] { valor }, null);
		} catch (Exception e) {
			Debug.LogException(e);
		}
		return true;
	}
}

public static class Application {
	// The scene changes once the frame ends.
	public static void LoadLevel (string name) {
		Scene.pendiente = name;
	}
}

public static class Time {
	public static float deltaTime { get { return Scene.delta; } }
}

public static class Debug {
	public static void Log (object message) {
		Console.WriteLine(message);
	}

	public static void LogError (object message) {
		Console.WriteLine("Error: " + message);
	}

	public static void LogException (Exception exception) {
		Console.WriteLine(exception.GetType().Name + ": " + exception.Message);
	}
}

// Kept in memory: a new launch starts with none.
public static class PlayerPrefs {
	static readonly Dictionary<string, object> valores = new Dictionary<string, object>();

	public static void SetInt (string key, int value) {
		valores[key] = value;
	}

	public static int GetInt (string key) {
		object v;
		return valores.TryGetValue(key, out v) && v is int ? (int)v : 0;
	}

	public static void SetString (string key, string value) {
		valores[key] = value;
	}

	public static string GetString (string key) {
		object v;
		return valores.TryGetValue(key, out v) && v is string ? (string)v : "";
	}

	public static void DeleteAll () {
		valores.Clear();
	}
}

public enum KeyCode { LeftControl, RightControl }

public struct Touch {
	public Vector2 position;
}

// What the player's devices give; the host sets it.
public static class Input {
	public static bool mouseButton0;
	public static Vector3 mousePosition;
	public static Touch[] touches = new Touch[0];
	public static Vector3 acceleration;
	public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

	public static int touchCount { get { return touches.Length; } }

	public static bool GetMouseButton (int button) {
		// Only button 0 can be down in this stub; Unity also reports buttons 1 and 2.
		return button == 0 && mouseButton0;
	}

	public static Touch GetTouch (int index) {
		return touches[index];
	}

	public static bool GetKeyDown (KeyCode key) {
		return keysDown.Contains(key);
	}
}

public static class Screen {
	public static bool fullScreen;
}

public static class AudioListener {
	public static float volume = 1;
}

public class Texture : Object {
	public Texture (string name) {
		this.name = name;
	}
}

public class Material {
	public Texture mainTexture;
}

public class Renderer : Component {
	public bool enabled = true;
	public Material material = new Material();
}

public enum WrapMode { Default, Once, Loop, ClampForever }

// Plays clips by name: the clip playing, or the last one played once stopped.
public class Animation : Component {
	public WrapMode wrapMode;
	public string clip;
	public bool isPlaying;

	public void CrossFade (string animation) {
		clip = animation;
		// The clip switches at once with no blend, while Unity fades over 0.3 seconds by default.
		isPlaying = true;
	}

	public void Stop () {
		isPlaying = false;
	}
}

public class GUIText : Component {
	public string text;
}

public class Rigidbody : Component {
	public Vector3 velocity;

	public void AddForce (Vector3 force) {
		// The force is added straight to the velocity, with no mass or time step, unlike Unity,
		// which applies force over mass across each physics step.
		velocity = velocity + force;
	}
}
}
