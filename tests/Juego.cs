using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scene is one global state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the start's own commands, with the console captured.
public static class Juego {
	static StringWriter salida;

	public static void Iniciar () {
		salida = new StringWriter();
		Console.SetOut(salida);
		Programa.Iniciar();
	}

	// What the commands printed.
	public static string Ejecutar (params string[] lineas) {
		int desde = salida.GetStringBuilder().Length;
		foreach (string linea in lineas) Programa.Ejecutar(linea);
		return salida.ToString().Substring(desde);
	}

	public static T Comp<T> (string nombre) where T : Component {
		return GameObject.Find(nombre).GetComponent<T>();
	}

	public static string Sprite (string nombre) {
		tk2dSprite s = Comp<tk2dSprite>(nombre);
		return s.spriteNames[s.spriteId];
	}

	public static string Texto (string nombre) {
		return Comp<tk2dTextMesh>(nombre).text;
	}

	// From the main menu to the circuit screen, with the first character and kart.
	public static void AlCircuito () {
		Ejecutar("click jugar", "click continuar_pantalla", "click continuar_pantalla");
	}

	// Into the race on the chosen circuit, up to the frame the race starts.
	public static void Carrera (string circuito) {
		AlCircuito();
		Ejecutar("click " + circuito, "click continuar_pantalla", "wait 0.1");
		while (!Comp<InGame>("Carrera").isPlaying) Ejecutar("wait 0.015625");
	}

	// Checkpoints 1, 2, 3 the given number of laps, then 1 again, which counts the last lap.
	public static void Vueltas (string coche, int vueltas) {
		for (int i = 0; i < vueltas * 3 + 1; i++) Ejecutar("checkpoint " + coche + " " + (i % 3 + 1));
	}
}
