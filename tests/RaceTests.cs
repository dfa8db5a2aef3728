/*
 * Plays whole races through Juego and reads sprites, texts, renderers and PlayerPrefs. The tests
 * cover the countdown, the pedals, laps, positions, the clock and the results screen. Checkpoint
 * commands take the place of driving, since CarControl only keeps its inputs. Toque turns
 * race-screen coordinates into touch pixels, and Fin reaches the results screen with any position
 * and time.
 */
using UnityEngine;
using Xunit;

public class RaceTests {

	// Where GuiCam (size 5 on 1080 pixels, at the origin) shows a point of the race screen.
	static Touch Toque (float x, float y) {
		// Worked numbers: 540 pixels over size 5 gives 108 pixels a unit. So (-7, -3.5) lands at
		// pixel (204, 162), lower left, and (7, -3.5) lands at (1716, 162), lower right.
		return new Touch { position = new Vector2(960 + x * 108, 540 + y * 108) };
	}

	[Fact]
	public void TheLoaderHidesTheBannerAndDressesTheCarAndDriver () {
		Juego.Iniciar();
		// perso4 and car3 differ from the defaults, so the textures checked below prove that the
		// loader applied the choices.
		Juego.Ejecutar("click jugar", "click perso4", "click continuar_pantalla", "click car3", "click continuar_pantalla");
		Juego.Ejecutar("click continuar_pantalla", "wait 0.03125");
		Assert.False(GameObject.Find("cargando_fondo").renderer.enabled);
		Assert.Equal("cotxe3", GameObject.Find("carroceria").renderer.material.mainTexture.name);
		Assert.Equal("perso4", GameObject.Find("cuerpo").renderer.material.mainTexture.name);
	}

	[Fact]
	public void TheRaceCountsDownStartsRanksAndFinishes () {
		Juego.Iniciar();
		Juego.AlCircuito();
		Juego.Ejecutar("click continuar_pantalla", "wait 0.03125");
		Assert.Equal("4", Juego.Sprite("PositionSprite"));
		CarControl coche = Juego.Comp<CarControl>("Car_Player");
		// The countdown shows each sprite one second after the last, and Go appears half a second
		// after 1. Holding the accelerator during Go has no effect yet: motorInput stays 0 and the
		// clock reads 000 until a second later.
		string[] cuenta = { "3_cuenta", "2_cuenta", "1_cuenta" };
		foreach (string sprite in cuenta) {
			Juego.Ejecutar("wait 1");
			Assert.Equal(sprite, Juego.Sprite("Cuentatras"));
		}
		Juego.Ejecutar("wait 0.5", "hold BotonAcc");
		Assert.Equal("Go", Juego.Sprite("Cuentatras"));
		Assert.Equal(0, coche.motorInput);
		Assert.Equal("000", Juego.Texto("TextMil"));
		Juego.Ejecutar("wait 1");
		Assert.False(GameObject.Find("Cuentatras").renderer.enabled);
		Assert.NotEqual("000", Juego.Texto("TextMil"));
		Assert.Equal(1, coche.motorInput);
		Juego.Ejecutar("hold BotonFreno");
		Assert.Equal(1, coche.brakeInput);
		Juego.Ejecutar("release", "wait 0.3");
		Assert.Equal(0, coche.brakeInput + coche.motorInput);
		Assert.Equal("1", Juego.Sprite("PositionSprite"));

		// On equal laps the car further on is ahead; more laps come first.
		Juego.Ejecutar("checkpoint Car_IA 1", "checkpoint Car_IA 2", "wait 0.4");
		// At equal laps, Car_IA at checkpoint 2 passes the player. One full lap (1, 2, 3, 1) then
		// puts the player first again.
		Assert.Equal("2", Juego.Sprite("PositionSprite"));
		Juego.Vueltas("Car_Player", 1);
		Juego.Ejecutar("wait 0.4");
		Assert.Equal("1", Juego.Sprite("PositionSprite"));

		// Checkpoints 2 and 3, then another lap, bring the player to three laps and end the race.
		// The driver's clip becomes Win, the car's animation stops, and 3.1 s later home opens on
		// the results screen.
		Juego.Ejecutar("checkpoint Car_Player 2", "checkpoint Car_Player 3");
		Juego.Vueltas("Car_Player", 1);
		Assert.Equal("Win", GameObject.Find("pers").animation.clip);
		Assert.False(GameObject.Find("Car_Player").animation.isPlaying);
		Assert.Contains("[scene home]", Juego.Ejecutar("wait 3.1"));
		Assert.True(GameObject.Find("Pantalla_5"));
	}

	[Fact]
	public void LapsCountForwardsAndTurningBackClearsTheWrongWay () {
		Juego.Iniciar();
		Juego.Carrera("circuit1");
		RacerPosition racer = Juego.Comp<RacerPosition>("Car_Player");
		// Going from 2 back to 1 is backwards, so WrongWay shows and totalPercent drops to 0.
		Juego.Vueltas("Car_Player", 1);
		Assert.Equal("1", Juego.Texto("TextLaps"));
		Juego.Ejecutar("checkpoint Car_Player 2", "checkpoint Car_Player 1");
		Assert.True(GameObject.Find("WrongWay").renderer.enabled);
		Assert.Equal(0, racer.totalPercent);
		// Forward again at the next checkpoint: cleared, so the lap counts.
		Juego.Ejecutar("checkpoint Car_Player 2");
		Assert.False(GameObject.Find("WrongWay").renderer.enabled);
		Assert.False(racer.isWrongDirection);
		Assert.NotEqual(0, racer.totalPercent);
		Juego.Ejecutar("checkpoint Car_Player 3", "checkpoint Car_Player 1");
		Assert.Equal("2", Juego.Texto("TextLaps"));
		// Back over the finish line and over it again: no lap.
		Juego.Ejecutar("checkpoint Car_Player 3", "checkpoint Car_Player 1");
		Assert.False(racer.isWrongDirection);
		Assert.Equal(2, racer.laps);
	}

	[Fact]
	public void TheClockFloorsSecondsPadsAndRollsOverTheMinute () {
		Juego.Iniciar();
		Juego.Carrera("circuit1");
		// Milliseconds are floored: 0.046875 s shows 046. Adding 0.578125 s gives 0.625 s, shown
		// as 625. Adding 60.625 s gives 61.25 s, shown as 01, 01, 250.
		Juego.Ejecutar("wait 0.046875");
		Assert.Equal("00 00 046", Juego.Texto("TextMin") + " " + Juego.Texto("TextSec") + " " + Juego.Texto("TextMil"));
		Juego.Ejecutar("wait 0.578125");
		Assert.Equal("00 00 625", Juego.Texto("TextMin") + " " + Juego.Texto("TextSec") + " " + Juego.Texto("TextMil"));
		Juego.Ejecutar("wait 60.625");
		Assert.Equal("01 01 250", Juego.Texto("TextMin") + " " + Juego.Texto("TextSec") + " " + Juego.Texto("TextMil"));
	}

	[Fact]
	public void TouchesReplaceTheMouseAndTheLastPedalTouchedWins () {
		Juego.Iniciar();
		Juego.Carrera("circuit1");
		CarControl coche = Juego.Comp<CarControl>("Car_Player");
		Juego.Ejecutar("hold BotonAcc");
		// The mouse still holds BotonAcc, yet a touch on the lower-left pedal gives brake, so
		// touches replace the mouse. With both pedals touched, the accelerator, listed last, wins.
		Input.touches = new[] { Toque(-7, -3.5f) };
		Juego.Ejecutar("wait 0.015625");
		Assert.Equal(1, coche.brakeInput);
		Input.touches = new[] { Toque(-7, -3.5f), Toque(7, -3.5f) };
		Juego.Ejecutar("wait 0.015625");
		Assert.Equal(1, coche.motorInput);
		Assert.Equal(0, coche.brakeInput);
	}

	[Fact]
	public void ALossShowsSlowAndRetriesAWinShowsTheResultAndContinues () {
		Juego.Iniciar();
		Juego.Carrera("circuit1");
		// The AI finishes three laps first, so the player's third lap ends the race in second
		// place.
		Juego.Vueltas("Car_IA", 3);
		Juego.Vueltas("Car_Player", 2);
		Juego.Ejecutar("checkpoint Car_IA 2", "checkpoint Car_Player 2", "checkpoint Car_Player 3", "wait 0.4", "checkpoint Car_Player 1");
		Assert.Equal("Lose", GameObject.Find("pers").animation.clip);
		Juego.Ejecutar("wait 3.1");
		Assert.True(GameObject.Find("lento").renderer.enabled);
		Assert.False(GameObject.Find("enhorabuena").renderer.enabled);
		Assert.Equal("2", Juego.Texto("TextPosition"));
		Assert.Equal("REPETIR CARRERA", Juego.Texto("TextBt"));
		Assert.Equal(0, PlayerPrefs.GetInt(GameSettings.CIRCUITS_PASSED));
		Assert.Contains("[scene Circuit1]", Juego.Ejecutar("click carrera", "wait 0.03125"));

		// The 5 s wait covers the reloaded race's countdown. The clock read at the finish must
		// match the results time in the format minutes' seconds'' milliseconds.
		Juego.Ejecutar("wait 5");
		Juego.Vueltas("Car_Player", 3);
		string reloj = Juego.Texto("TextMin") + "' " + Juego.Texto("TextSec") + "'' " + Juego.Texto("TextMil");
		Juego.Ejecutar("wait 3.1");
		Assert.True(GameObject.Find("enhorabuena").renderer.enabled);
		Assert.Equal("1", Juego.Texto("TextPosition"));
		Assert.Equal(reloj, Juego.Texto("TextTime"));
		Assert.Equal("CONTINUAR", Juego.Texto("TextBt"));
		Assert.Contains("[scene Circuit2]", Juego.Ejecutar("click continuar", "wait 0.03125"));
		Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.CIRCUITS_PASSED));
	}

	// The race's end as InGame reports it, then the results screen.
	static void Fin (int posicion, string tiempo) {
		// Calling finJuego directly skips driving the laps, and the wait lets the results screen
		// come up.
		Juego.Comp<MenuController>("Controller").finJuego(posicion, tiempo, 0);
		Juego.Ejecutar("wait 0.03125");
	}

	[Fact]
	public void OnlyAWinUnlocksOnlyALowerTimeIsKeptAndTheLastCircuitRepeats () {
		Juego.Iniciar();
		Juego.Carrera("circuit1");
		// A second place unlocks nothing but still stores the time, since none was kept. A slower
		// win unlocks the circuit yet keeps 50 s, and a faster win replaces it with 45.5 s.
		Fin(2, "00' 50'' 000");
		Assert.Equal(0, PlayerPrefs.GetInt(GameSettings.CIRCUITS_PASSED));
		Assert.Equal("00' 50'' 000", PlayerPrefs.GetString(GameSettings.BEST_TIME + 1));
		Fin(1, "01' 05'' 000");
		Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.CIRCUITS_PASSED));
		Assert.Equal("00' 50'' 000", PlayerPrefs.GetString(GameSettings.BEST_TIME + 1));
		Fin(1, "00' 45'' 500");
		Assert.Equal("00' 45'' 500", PlayerPrefs.GetString(GameSettings.BEST_TIME + 1));

		// With circuit 3 selected, a win shows ganado and a retry button, and CIRCUITS_PASSED
		// becomes 3. After a loss there, menu returns to start, and the count stays 3.
		PlayerPrefs.SetInt(GameSettings.CIRCUIT_SELECTED, 3);
		Fin(1, "00' 40'' 000");
		Assert.True(GameObject.Find("ganado").renderer.enabled);
		Assert.Equal("REPETIR CARRERA", Juego.Texto("TextBt"));
		Assert.Equal(3, PlayerPrefs.GetInt(GameSettings.CIRCUITS_PASSED));
		Assert.Contains("[scene Circuit3]", Juego.Ejecutar("click carrera", "wait 0.03125"));
		Fin(2, "00' 40'' 000");
		Assert.Contains("[scene start]", Juego.Ejecutar("click menu", "wait 0.03125"));
		Assert.True(GameObject.Find("Pantalla_0"));
		Assert.Equal(3, PlayerPrefs.GetInt(GameSettings.CIRCUITS_PASSED));
	}
}
