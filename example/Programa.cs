// The start: a console host that plays the Unity player's part for the game's scripts. It loads the
// scene "start", then turns typed commands into frames and input (see README.md).
using System;
using System.Globalization;
using UnityEngine;

public static class Programa {
	// 64 frames a second: a power of two, so that the game's clock adds up exactly.
	public const float Frame = 1f / 64;
	/// <summary>
	/// The object under the pointer, set by hover and click. It gets OnMouseExit when another
	/// object is pointed at, and OnMouseOver on every frame while Presente holds.
	/// </summary>
	static GameObject apuntado;

	public static void Main () {
		Iniciar();
		string linea;
		while ((linea = Console.ReadLine()) != null) Ejecutar(linea);
	}

	// A new launch: nothing saved or pressed, and the first scene, "start", which opens "home".
	public static void Iniciar () {
		// Every static input and setting is reset, so a second Iniciar, as the tests make, starts
		// from the same state as the first.
		PlayerPrefs.DeleteAll();
		Input.mouseButton0 = false;
		Input.touches = new Touch[0];
		Input.acceleration = Vector3.zero;
		AudioListener.volume = 1;
		Screen.fullScreen = false;
		apuntado = null;
		Escenas.Registrar();
		Scene.Load("start");
		Frames(2);
	}

	public static void Ejecutar (string linea) {
		Console.WriteLine("> " + linea);
		// At most two parts, so a name may hold spaces: "checkpoint Car 2" gives "checkpoint" and
		// "Car 2".
		string[] partes = linea.Trim().Split(new[] { ' ' }, 2);
		string nombre = partes.Length > 1 ? partes[1].Trim() : "";
		GameObject o = GameObject.Find(nombre);
		float segundos;
		switch (partes[0]) {
		case "wait":
			// The invariant culture reads "0.1" whatever the machine's locale; 0.1 / 0.015625 =
			// 6.4, which rounds to 6 frames.
			if (float.TryParse(nombre, NumberStyles.Float, CultureInfo.InvariantCulture, out segundos)) Frames((int)Math.Round(segundos / Frame));
			else Console.WriteLine("wait takes a number of seconds");
			break;
		case "hover":
		case "click":
			if (!o) {
				Console.WriteLine("No active object " + nombre);
				break;
			}
			// Enter and exit go only to a new target; a second hover on the same object sends
			// nothing but still steps a frame.
			if (apuntado != o) {
				// The old target may be inactive or left behind by a scene change, and Presente
				// then skips its OnMouseExit.
				if (Presente(apuntado)) apuntado.SendMessage("OnMouseExit", null, SendMessageOptions.DontRequireReceiver);
				o.SendMessage("OnMouseEnter", null, SendMessageOptions.DontRequireReceiver);
				apuntado = o;
			}
			// A click sends OnMouseDown but never OnMouseUp.
			if (partes[0] == "click") o.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
			Frames(1);
			break;
		case "hold":
			GameObject cam = GameObject.Find("GuiCam");
			if (!o || !cam) {
				Console.WriteLine("No active object " + nombre + " under a GuiCam");
				break;
			}
			// The screen point where GuiCam sees the object.
			float unidad = 2 * cam.camera.orthographicSize / cam.camera.pixelHeight;
			Vector3 d = o.transform.position - cam.transform.position;
			// With orthographicSize 1 and pixelHeight 640, one pixel is 2/640 world units, so an
			// object 0.5 right of the camera lands 160 pixels right of the centre.
			Input.mousePosition = new Vector3(cam.camera.pixelWidth / 2 + d.x / unidad, cam.camera.pixelHeight / 2 + d.y / unidad, 0);
			// The button stays down across later commands until release.
			Input.mouseButton0 = true;
			Frames(1);
			break;
		case "release":
			Input.mouseButton0 = false;
			Frames(1);
			break;
		case "checkpoint":
			string[] coche = nombre.Split(' ');
			o = GameObject.Find(coche[0]);
			// Scene.objects also holds inactive objects; with no checkpoint name the predicate
			// fails and punto stays null.
			GameObject punto = Scene.objects.Find(p => p.tag == "Path" && coche.Length > 1 && p.name == coche[1]);
			if (!o || !punto) {
				Console.WriteLine("No car " + coche[0] + " or checkpoint " + (coche.Length > 1 ? coche[1] : ""));
				break;
			}
			o.transform.position = punto.transform.position;
			// The car is placed on the point first, then told it entered the point's collider, as
			// if it had driven through.
			o.SendMessage("OnTriggerEnter", punto.collider, SendMessageOptions.DontRequireReceiver);
			Frames(1);
			break;
		case "show":
			// When Find misses the name, the scene's own list is searched.
			o = o ?? Scene.objects.Find(p => p.name == nombre);
			Console.WriteLine(o ? Mostrar(o) : "No object " + nombre + " in " + Scene.name);
			break;
		default:
			Console.WriteLine("Unknown command " + partes[0] + ": wait S, hover NAME, click NAME, hold NAME, release, checkpoint CAR N, show NAME");
			break;
		}
	}

	// What a player would see of the object.
	static string Mostrar (GameObject o) {
		string texto = o.name + ": " + (o.activeInHierarchy ? "active" : "inactive") + ", position " + o.transform.position + ", scale " + o.transform.localScale;
		if (o.transform.eulerAngles.x != 0 || o.transform.eulerAngles.y != 0 || o.transform.eulerAngles.z != 0) texto += ", rotation " + o.transform.eulerAngles;
		if (o.renderer) texto += ", renderer " + (o.renderer.enabled ? "on" : "off") + (o.renderer.material.mainTexture ? " with " + o.renderer.material.mainTexture.name : "");
		tk2dSprite sprite = o.GetComponent<tk2dSprite>();
		// An id outside the name list shows as "none".
		if (sprite) texto += ", sprite " + (sprite.spriteId >= 0 && sprite.spriteId < sprite.spriteNames.Count ? sprite.spriteNames[sprite.spriteId] : "none");
		tk2dTextMesh mesh = o.GetComponent<tk2dTextMesh>();
		if (mesh) texto += ", text \"" + mesh.text + "\"";
		if (o.animation && o.animation.clip != null) texto += ", animation " + o.animation.clip + (o.animation.isPlaying ? " playing" : " stopped");
		return texto;
	}

	static bool Presente (GameObject o) {
		return o && o.activeInHierarchy && Scene.objects.Contains(o);
	}

	// Frames at 64 a second; the object under the pointer gets OnMouseOver on each.
	static void Frames (int cuantos) {
		for (int i = 0; i < cuantos; i++) {
			// The name is kept before the step so that a scene load during the step is printed.
			string escena = Scene.name;
			if (Presente(apuntado)) apuntado.SendMessage("OnMouseOver", null, SendMessageOptions.DontRequireReceiver);
			Scene.Step(Frame);
			if (Scene.name != escena) Console.WriteLine("[scene " + Scene.name + "]");
		}
	}
}
