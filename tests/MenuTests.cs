/*
 * Walks the menu screens with Juego's commands, starting fresh in each test, and checks
 * PlayerPrefs, scene objects and the printed log. Which Pantalla_ object exists tells which screen
 * is open, and a sprite name tells a button's state.
 */
using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void LaunchResetsTheChoicesAndOpensTheMainMenu () {
		Juego.Iniciar();
		// Each pref gets a value other than its launch value, so every assert below proves a reset
		// and not a value left over.
		PlayerPrefs.SetInt(GameSettings.IS_FINAL, 1);
		PlayerPrefs.SetInt(GameSettings.SOUND, 0);
		PlayerPrefs.SetInt(GameSettings.SELECTED_VEHICLE, 3);
		PlayerPrefs.SetInt(GameSettings.SELECTED_PERS, 2);
		// Reloading start runs the launch again, and one wait of 1/32 s is enough to reach home.
		Scene.Load("start");
		Assert.Contains("[scene home]", Juego.Ejecutar("wait 0.03125"));
		Assert.Equal(0, PlayerPrefs.GetInt(GameSettings.IS_FINAL));
		Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.SOUND));
		Assert.Equal(0, PlayerPrefs.GetInt(GameSettings.SELECTED_VEHICLE));
		Assert.Equal(0, PlayerPrefs.GetInt(GameSettings.SELECTED_PERS));
		Assert.True(GameObject.Find("Pantalla_0"));
		// Pantalla_5 is the screen shown after a race, and it stays closed once IS_FINAL is back
		// at 0.
		Assert.False(GameObject.Find("Pantalla_5"));
	}

	[Fact]
	public void PlayShowsTheCharacterScreenAndBackReturns () {
		Juego.Iniciar();
		Juego.Ejecutar("click jugar");
		Assert.True(GameObject.Find("Pantalla_2"));
		Assert.False(GameObject.Find("Pantalla_0"));
		Juego.Ejecutar("click atras_pantalla");
		Assert.True(GameObject.Find("Pantalla_0"));
		Assert.False(GameObject.Find("Pantalla_2"));
	}

	[Fact]
	public void APortraitIsEnlargedAndContinueKeepsIt () {
		Juego.Iniciar();
		Juego.Ejecutar("click jugar");
		Assert.Equal(1.25f, GameObject.Find("perso1").transform.localScale.x);
		// The click moves the 1.25 enlargement to perso3, and hovering other portraits afterwards
		// neither enlarges them nor shrinks it.
		Juego.Ejecutar("click perso3", "hover perso2", "hover perso4");
		Assert.Equal(1.25f, GameObject.Find("perso3").transform.localScale.x);
		Assert.Equal(1f, GameObject.Find("perso1").transform.localScale.x);
		Assert.Equal(1f, GameObject.Find("perso2").transform.localScale.x);
		Juego.Ejecutar("click continuar_pantalla");
		// perso3 is stored as 2 because the index counts from 0, just as car2 in the next test is
		// stored as 1.
		Assert.Equal(2, PlayerPrefs.GetInt(GameSettings.SELECTED_PERS));
		Assert.True(GameObject.Find("Pantalla_3"));
	}

	[Fact]
	public void AKartButtonPaintsTheCarAndContinueKeepsIt () {
		Juego.Iniciar();
		Juego.Ejecutar("click jugar", "click continuar_pantalla", "click car2");
		Assert.Equal("cotxe2", GameObject.Find("car").renderer.material.mainTexture.name);
		Juego.Ejecutar("click continuar_pantalla");
		Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.SELECTED_VEHICLE));
		Assert.True(GameObject.Find("Pantalla_4"));
	}

	[Fact]
	public void TheCircuitScreenShowsTimesKeepsLocksAndLoadsTheChosenCircuit () {
		Juego.Iniciar();
		PlayerPrefs.SetInt(GameSettings.CIRCUITS_PASSED, 1);
		PlayerPrefs.SetString(GameSettings.BEST_TIME + 1, "00' 42'' 125");
		Juego.AlCircuito();
		Assert.Equal("00' 42'' 125", Juego.Texto("TextFase1"));
		Assert.Equal("", Juego.Texto("TextFase2"));
		// With one circuit passed, circuit3 stays locked and keeps its out sprite. The last click
		// that counts is therefore circuit2, which shows clicked, while circuit1 shows outClicked.
		Juego.Ejecutar("click circuit2", "click circuit3", "click circuit1", "click circuit2", "click circuit3");
		Assert.Equal("circuit3_out", Juego.Sprite("circuit3"));
		Assert.False(Juego.Comp<ClickSimpleCircuits>("circuit3").clicable);
		Assert.Equal("circuit2_clicked", Juego.Sprite("circuit2"));
		Assert.Equal("circuit1_outClicked", Juego.Sprite("circuit1"));
		// Continue prints the loading notice, and after one wait the chosen circuit's scene loads.
		string salida = Juego.Ejecutar("click continuar_pantalla", "wait 0.03125");
		Assert.Contains("CARTELA ACTIVAAA CARGANDOO", salida);
		Assert.Contains("[scene Circuit2]", salida);
	}

	[Fact]
	public void TheAudioButtonMutesInTheMenuAndInTheRaceAndFullScreenTurnsOver () {
		Juego.Iniciar();
		Juego.Ejecutar("click AudioBt");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("AudioBt_clicked", Juego.Sprite("AudioBt"));
		Juego.Ejecutar("click AudioBt");
		Assert.Equal(1, AudioListener.volume);
		Juego.Ejecutar("click pantalla completa");
		Assert.True(Screen.fullScreen);
		Juego.Ejecutar("click pantalla completa");
		Assert.False(Screen.fullScreen);
		// Muting before the race checks that the muted state carries over to the race scene's
		// AudioBt, and that unmuting there stores SOUND as 1.
		Juego.Ejecutar("click AudioBt");
		Juego.Carrera("circuit1");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("AudioBt_clicked", Juego.Sprite("AudioBt"));
		Juego.Ejecutar("click AudioBt");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt(GameSettings.SOUND));
	}
}
