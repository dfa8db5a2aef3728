/*
 * Exercises single scripts: backgrounds fitted to the camera, objects that turn or follow, the
 * tilt-driven ball, the tilt readout, the final score card and the click-button log. Several tests
 * build their own objects with AddComponent and set Input.acceleration directly. The scripts then
 * run on the next wait.
 */
using UnityEngine;
using Xunit;

public class PiezasTests {

	// The camera's 1920x1080 at size 5: half a width of 8.89 on half a height of 5.
	static void AjustadoALaCamara (string nombre) {
		Vector3 escala = GameObject.Find(nombre).transform.localScale;
		// Worked numbers: the ratio 8.888889 / 5 = 1.7778, minus 0.2, gives 1.5778 across. Its
		// inverse, 0.5625, plus 0.5 gives 1.0625 up. Both are checked to four decimals.
		Assert.Equal(8.888889f / 5 - 0.2f, escala.x, 4);
		Assert.Equal(5 / 8.888889f + 0.5f, escala.y, 4);
	}

	[Fact]
	public void BackgroundsAreScaledFromTheCamera () {
		Juego.Iniciar();
		AjustadoALaCamara("PivotFons");
		Juego.AlCircuito();
		AjustadoALaCamara("Fons");
		AjustadoALaCamara("cargando_fondo");
		PlayerPrefs.SetInt(GameSettings.IS_FINAL, 1);
		Scene.Load("home");
		// The results screen fits itself to its own camera, cam4, not to cam.
		GameObject.Find("cam").camera.pixelWidth = 960;
		// If Fons were fitted to cam, halving cam's width would change the scale, so getting the
		// same expected scale shows that cam is not used.
		Juego.Ejecutar("wait 0.015625");
		AjustadoALaCamara("Fons");
	}

	[Fact]
	public void FollowersMoveAndTurnTheirObjects () {
		Juego.Iniciar();
		Juego.Ejecutar("wait 0.5");
		// Half a second gives -66 degrees, which is a turn of -132 degrees a second.
		Assert.Equal(-2 * 33, GameObject.Find("PivotRodes").transform.eulerAngles.z);

		GameObject seguido = new GameObject("seguido");
		SmoothFollow2D camara = new GameObject("camara").AddComponent<SmoothFollow2D>();
		camara.target = seguido.transform;
		camara.transform.position = new Vector3(0, 0, -10);
		seguido.transform.position = new Vector3(4, 2, 0);
		Juego.Ejecutar("wait 0.1");
		Vector3 cerca = camara.transform.position;
		// After 0.1 s the camera is part way to the target on both x and y. After 3 s it is on the
		// target, and z stays at -10 throughout.
		Assert.InRange(cerca.x, 0.1f, 3.9f);
		Assert.InRange(cerca.y, 0.05f, 1.95f);
		Juego.Ejecutar("wait 3");
		Assert.Equal(new Vector3(4, 2, -10).ToString(), camara.transform.position.ToString());

		Juego.Carrera("circuit1");
		Juego.Ejecutar("checkpoint Car_Player 2");
		Assert.Equal(new Vector3(80, 7, 40).ToString(), GameObject.Find("nieve").transform.position.ToString());
	}

	[Fact]
	public void ATiltPushesTheBallAndItTurnsByTheDistanceRolled () {
		Juego.Iniciar();
		RollABall bola = new GameObject("bola").AddComponent<RollABall>();
		bola.gameObject.AddComponent<Collider>();
		bola.speed = 64;
		Input.acceleration = new Vector3(0, -1, 0);
		Juego.Ejecutar("wait 0.5");
		Vector3 posicion = bola.transform.position;
		// The push goes along +x and leaves z at 0. The z angle of -x / π * 360 degrees is the
		// turn of a ball of radius 0.5 rolling x units.
		Assert.True(posicion.x > 1);
		Assert.Equal(0, posicion.z);
		Assert.Equal(-posicion.x / Mathf.PI * 360, bola.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void TheTiltReadoutHasADeadZone () {
		Juego.Iniciar();
		testscript lectura = new GameObject("lectura").AddComponent<testscript>();
		lectura.inputTxt = lectura.gameObject.AddComponent<GUIText>();
		Input.acceleration = new Vector3(0.05f, 0, 0);
		Juego.Ejecutar("wait 0.015625");
		// A tilt of 0.05 falls in the dead zone and reads 0, while 0.25 and -0.25 read 0.3 and
		// -0.3.
		Assert.Equal("0", lectura.inputTxt.text);
		Input.acceleration = new Vector3(0.25f, 0, 0);
		Juego.Ejecutar("wait 0.015625");
		Assert.Equal("0.3", lectura.inputTxt.text);
		Input.acceleration = new Vector3(-0.25f, 0, 0);
		Juego.Ejecutar("wait 0.015625");
		Assert.Equal("-0.3", lectura.inputTxt.text);
	}

	[Fact]
	public void TheFinalCardShowsStarsCappedYearsAndWinOrGameOver () {
		Juego.Iniciar();
		new GameObject("TextEstrellesFin").AddComponent<tk2dTextMesh>();
		new GameObject("TextFinal").AddComponent<tk2dTextMesh>();
		new GameObject("gestorWin").AddComponent<tk2dSprite>().spriteNames.AddRange(new[] { "bienvenido", "gameover" });
		gestorFinalPoints punts = new GameObject("punts").AddComponent<gestorFinalPoints>();
		// Stars are padded to three digits, and years are capped at 1200 and padded to four. The
		// bool picks the bienvenido or gameover sprite.
		punts.puntuarTime(true, 7, 1500);
		Assert.Equal("007 1200 bienvenido", Juego.Texto("TextEstrellesFin") + " " + Juego.Texto("TextFinal") + " " + Juego.Sprite("gestorWin"));
		punts.puntuarTime(false, 42, 150);
		Assert.Equal("042 0150 gameover", Juego.Texto("TextEstrellesFin") + " " + Juego.Texto("TextFinal") + " " + Juego.Sprite("gestorWin"));
	}

	[Fact]
	public void APointerOverAClickButtonLogs () {
		Juego.Iniciar();
		new GameObject("boton").AddComponent<ClickButtons>();
		// Splitting on CLICK and subtracting one counts the CLICK lines: one hover and a wait of
		// 1/32 s give three.
		Assert.Equal(3, Juego.Ejecutar("hover boton", "wait 0.03125").Split("CLICK").Length - 1);
	}
}
