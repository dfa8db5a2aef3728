// The scenes of the game, built in code as Unity would load them from their files: the objects
// that the scripts find by name, with their components and the public fields that the inspector
// would set. Sprites and textures are blank placeholders with names.
using System.Reflection;
using UnityEngine;

public static class Escenas {

	/// <summary>
	/// Maps each scene name to the method that builds it, for Scene.Load to run. The loop gives
	/// Circuit1, Circuit2 and Circuit3 the same Circuito, so the three race scenes are built alike
	/// and differ here only in their name.
	/// </summary>
	public static void Registrar () {
		Scene.builders["start"] = () => Obj("StartConfig", null).AddComponent<StartConfig>();
		Scene.builders["home"] = Home;
		Scene.builders["loader"] = () => Obj("LevelLoaderManager", null).AddComponent<LevelLoaderManager>();
		for (int i = 1; i <= 3; i++) Scene.builders["Circuit" + i] = Circuito;
	}

	/// <summary>
	/// Builds the home scene: its camera, the loading overlay and five screens, each hidden until
	/// MenuController shows one. The screens' order in pantallas, set at the end, is what
	/// clickGestor steps through by index.
	/// </summary>
	static void Home () {
		MenuController menu = Obj("Controller", null).AddComponent<MenuController>();
		Obj("cam", null, 0, 0, -10).AddComponent<Camera>();
		GameObject cargando = Obj("cargando", null);
		cargando.AddComponent<ajustosCargando>();
		Obj("cargando_fondo", cargando).AddComponent<Renderer>();
		Obj("cargando_texto", cargando).AddComponent<Renderer>();

		GameObject menuPrincipal = Pantalla("Pantalla_0");
		menuPrincipal.AddComponent<ajustosPantalla0>();
		Obj("PivotFons", menuPrincipal).AddComponent<Renderer>();
		Obj("PivotRodes", menuPrincipal).AddComponent<rotateObj>().Zvel = -2;
		Boton<ClickSimple>("jugar", menuPrincipal, "Controller");
		Boton<ClickSimplePantComp>("AudioBt", menuPrincipal, "Controller");
		Boton<ClickSimplePantComp>("pantalla completa", menuPrincipal, "Controller");

		GameObject persos = Pantalla("Pantalla_2");
		persos.AddComponent<persoSelector>();
		persos.AddComponent<ajustosPantalla>();
		Obj("Fons", persos).AddComponent<Renderer>();
		GameObject pivot = Obj("PivotSelected", persos);
		// The four character buttons hang under PivotSelected, so they move with the pivot, and
		// they report to Pantalla_2, the screen itself, not to Controller.
		for (int i = 1; i <= 4; i++) Boton<ClickSimplePersos>("perso" + i, pivot, "Pantalla_2");
		Boton<ClickSimplePersoBt>("atras_pantalla", persos, "Pantalla_2");
		Boton<ClickSimplePersoBt>("continuar_pantalla", persos, "Pantalla_2");

		GameObject cotxes = Pantalla("Pantalla_3");
		cocheSelector coche = cotxes.AddComponent<cocheSelector>();
		coche.cotxe1 = new Texture("cotxe1");
		coche.cotxe2 = new Texture("cotxe2");
		coche.cotxe3 = new Texture("cotxe3");
		coche.cotxe4 = new Texture("cotxe4");
		cotxes.AddComponent<ajustosPantalla>();
		Obj("Fons", cotxes).AddComponent<Renderer>();
		Obj("car", cotxes).AddComponent<Renderer>();
		for (int i = 1; i <= 4; i++) Boton<ClickSimpleCotxes>("car" + i, cotxes, "Pantalla_3");
		Boton<ClickSimpleCotxes>("atras_pantalla", cotxes, "Pantalla_3");
		Boton<ClickSimpleCotxes>("continuar_pantalla", cotxes, "Pantalla_3");

		GameObject circuits = Pantalla("Pantalla_4");
		circuits.AddComponent<circuitSelector>();
		circuits.AddComponent<ajustosPantalla>();
		Obj("Fons", circuits).AddComponent<Renderer>();
		pivot = Obj("PivotSelected", circuits);
		for (int i = 1; i <= 3; i++) {
			Boton<ClickSimpleCircuits>("circuit" + i, pivot, "Pantalla_4");
			Texto("TextFase" + i, circuits, "");
		}
		Boton<ClickSimpleCircuitsBt>("atras_pantalla", circuits, "Pantalla_4");
		Boton<ClickSimpleCotxesBt>("continuar_pantalla", circuits, "Pantalla_4");

		GameObject fin = Pantalla("Pantalla_5");
		fin.AddComponent<finalGestor>();
		fin.AddComponent<ajustosPantallaFin>();
		Obj("cam4", fin, 0, 0, -10).AddComponent<Camera>();
		Obj("Fons", fin).AddComponent<Renderer>();
		GameObject cartelas = Obj("cartelas", fin);
		foreach (string cartela in new[] { "enhorabuena", "bien", "ganado", "lento" }) Obj(cartela, cartelas).AddComponent<Renderer>();
		// bt is placed at (300, -300) under Pantalla_5. The continuar button and its CONTINUAR
		// label are made at bt's own origin, so both land at that point.
		GameObject bt = Obj("bt", fin, 300, -300);
		Boton<ClickSimpleFin>("continuar", bt, "Pantalla_5");
		Texto("TextBt", bt, "CONTINUAR");
		Boton<ClickSimpleFin>("menu", fin, "Pantalla_5");
		Texto("TextPosition", fin, "");
		Texto("TextTime", fin, "");

		// Index 0 is the main menu and index 4 is the results screen, which MenuController.Start
		// opens when IS_FINAL is 1.
		menu.pantallas = new[] { menuPrincipal, persos, cotxes, circuits, fin };
	}

	// Circuit1 to Circuit3: three checkpoints a lap, the player's car and one AI car.
	static void Circuito () {
		// This scene's Controller has an empty pantallas, so its Start returns at once and only
		// its other methods, which read and write PlayerPrefs, are of use.
		Obj("Controller", null).AddComponent<MenuController>();
		Obj("GuiCam", null, 0, 0, -10).AddComponent<Camera>();
		Sprite(Obj("PositionSprite", null), "1", "2", "3", "4");
		Texto("TextMil", null, "000");
		Texto("TextSec", null, "00");
		Texto("TextMin", null, "00");
		Sprite(Obj("Cuentatras", null), "3_cuenta", "2_cuenta", "1_cuenta", "Go");
		Obj("WrongWay", null).AddComponent<Renderer>().enabled = false;
		Texto("TextLaps", null, "0");
		foreach (string pedal in new[] { "BotonAcc", "BotonFreno" }) {
			GameObject boton = Obj(pedal, null, pedal == "BotonAcc" ? 7 : -7, -3.5f);
			// Layer 9 sets the pedals apart: a raycast whose mask includes bit 9 (1 << 9 = 512)
			// can hit them, while the checkpoints stay on layer 0.
			boton.layer = 9;
			// This gives extents of 1 by 1 by 0.5. Through GuiCam at (0, 0, -10), with
			// orthographicSize 5 and a height of 1080 pixels, a pixel is 10/1080 units. The
			// accelerator's centre (7, -3.5) is then screen point (960 + 756, 540 - 378) = (1716,
			// 162), and that ray enters the box 9.5 units out.
			boton.AddComponent<Collider>().size = new Vector3(2, 2, 1);
			boton.AddComponent<Renderer>();
		}

		GameObject ruta = Obj("RacePath", null);
		ruta.AddComponent<RacePath>();
		// All three checkpoints share the name checkpoint, so Transform.FindChild gives only the
		// first of them. They differ only by their order under RacePath and by their position.
		foreach (Vector3 punto in new[] { new Vector3(0, 0, 0), new Vector3(80, 0, 40), new Vector3(0, 0, 80) }) {
			GameObject checkpoint = Obj("checkpoint", ruta, punto.x, punto.y, punto.z);
			checkpoint.tag = "Path";
			checkpoint.AddComponent<Collider>().size = new Vector3(20, 5, 1);
		}

		RacerPosition jugador = Coche("Car_Player", ruta, 0);
		GameObject pers = Obj("pers", jugador.gameObject, 0, 1);
		pers.AddComponent<Animation>();
		Obj("carroceria", Obj("carObj", jugador.gameObject)).AddComponent<Renderer>();
		Obj("cuerpo", Obj("persoObj", pers)).AddComponent<Renderer>();
		RacerPosition ia = Coche("Car_IA", ruta, 4);
		// Only the AI car is marked as computer and gets the driver, motor-mapping and respawn
		// components, and RacerPosition holds three of them directly.
		ia.iscomputer = true;
		ia.aiDriveControl = ia.gameObject.AddComponent<AIDriverController>();
		ia.aiMotorMapping = ia.gameObject.AddComponent<AIMotorMapping>();
		ia.aiRespawn = ia.gameObject.AddComponent<AIRespawnController>();
		ia.gameObject.AddComponent<AIDriverMotor>();

		InGame carrera = Obj("Carrera", null).AddComponent<InGame>();
		carrera.heroCar = jugador.carControl;
		carrera.racerPositions = new[] { jugador, ia };
		carrera.pers = pers;

		loaderGestor loader = Obj("loaderGestor", null).AddComponent<loaderGestor>();
		// loaderGestor's eight texture fields are filled by name through reflection. Each name
		// must match a public field of loaderGestor, since GetField gives null for any other and
		// the SetValue call then throws.
		foreach (string nom in new[] { "cotxe1", "cotxe2", "cotxe3", "cotxe4", "perso1", "perso2", "perso3", "perso4" })
			typeof(loaderGestor).GetField(nom).SetValue(loader, new Texture(nom));
		GameObject cargando = Obj("cargando", null);
		Obj("cargando_fondo", cargando).AddComponent<Renderer>();
		Obj("cargando_texto", cargando).AddComponent<Renderer>();
		Obj("nieve", null).AddComponent<SnowFollow>().target = jugador.transform;
		Boton<ClickSimplePantCompCircuit>("AudioBt", null, "Controller");
	}

	/// <summary>
	/// Builds a racer at (x, 0, -10) with a renderer and an animation already playing conducir. Its
	/// RacerPosition is wired to the shared path, its CarControl and its DriverAnim, and
	/// DriverAnim.Finish later stops that animation.
	/// </summary>
	static RacerPosition Coche (string nombre, GameObject ruta, float x) {
		GameObject coche = Obj(nombre, null, x, 0, -10);
		coche.AddComponent<Renderer>();
		coche.AddComponent<Animation>().CrossFade("conducir");
		RacerPosition racer = coche.AddComponent<RacerPosition>();
		racer.racePath = ruta;
		racer.carControl = coche.AddComponent<CarControl>();
		racer.driverAnim = coche.AddComponent<DriverAnim>();
		return racer;
	}

	/// <summary>
	/// The GameObject constructor registers every object in the current scene. The position given
	/// is local, which is also the world position when padre is null.
	/// </summary>
	static GameObject Obj (string nombre, GameObject padre, float x = 0, float y = 0, float z = 0) {
		GameObject o = new GameObject(nombre);
		if (padre) o.transform.parent = padre.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	// Screens are built hidden; MenuController shows them.
	static GameObject Pantalla (string nombre) {
		GameObject o = Obj(nombre, null);
		// While a screen is inactive, its children are inactive in the hierarchy too, so
		// GameObject.Find, raycasts and the frame step all skip them.
		o.SetActive(false);
		return o;
	}

	static tk2dSprite Sprite (GameObject o, params string[] nombres) {
		o.AddComponent<Renderer>();
		tk2dSprite sprite = o.AddComponent<tk2dSprite>();
		sprite.spriteNames.AddRange(nombres);
		return sprite;
	}

	static void Texto (string nombre, GameObject padre, string texto) {
		Obj(nombre, padre).AddComponent<tk2dTextMesh>().text = texto;
	}

	// A button: a collider, a sprite with its out, over, clicked and outClicked looks, and its script
	// with the inspector's fields: the object it reports to and the looks' names.
	static T Boton<T> (string nombre, GameObject padre, string nomParent) where T : MonoBehaviour {
		GameObject o = Obj(nombre, padre);
		o.AddComponent<Collider>();
		// For "jugar" these are jugar_out, jugar_over, jugar_clicked and jugar_outClicked.
		string[] looks = { nombre + "_out", nombre + "_over", nombre + "_clicked", nombre + "_outClicked" };
		Sprite(o, looks);
		T boton = o.AddComponent<T>();
		// Each field is set only if T has it as a public field; a script lacking one, such as
		// rollsBool, keeps its own value.
		Poner(boton, "nomParent", nomParent);
		Poner(boton, "rollsBool", true);
		Poner(boton, "spriteOutNombre", looks[0]);
		Poner(boton, "spriteOverNombre", looks[1]);
		Poner(boton, "spriteClickedNombre", looks[2]);
		Poner(boton, "spriteOutClickedNombre", looks[3]);
		return boton;
	}

	static void Poner (object script, string campo, object valor) {
		// GetField with no flags finds public fields only, instance or static. A property or a
		// non-public field of that name gives null, and then nothing is set.
		FieldInfo f = script.GetType().GetField(campo);
		if (f != null) f.SetValue(script, valor);
	}
}
