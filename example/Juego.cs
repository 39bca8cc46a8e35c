/*
 * Runs the game from standard input: Main hands each line to Ejecutar, which runs it as frames
 * through Frame and then prints the scene with Mostrar. Frame steps Motor once, puts the tagged
 * player back on y = 0 and sends it one collision with Suelo on the frame it lands, then carries
 * out any level load or quit the scripts asked for.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part on the console: loads the scenes in build order, turns each typed line into frames
/// of 0.02 s, stops the player on the floor, and prints what each object shows.
/// </summary>
public class Juego {
	/// <summary>
	/// Command words and the message each one sends; "hit" goes to the player, the others to the
	/// named object.
	/// </summary>
	static readonly Dictionary<string, string> mensajes = new Dictionary<string, string> {
		{ "enter", "OnMouseEnter" }, { "exit", "OnMouseExit" }, { "down", "OnMouseDown" }, { "hit", "OnCollisionEnter" }
	};

	public string escena;
	public bool terminado;
	/// <summary>
	/// Whether the player was at or below y = 0 in the previous frame, so the floor collision is
	/// sent only on landing; Cargar clears it, so a new scene's player lands afresh.
	/// </summary>
	bool apoyado;

	public Juego(int indice = 0) { Cargar(indice); }

	public static void Main() {
		// Makes "F2" and Vector3's "F1" print a point as decimal separator, whatever the machine's
		// locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Juego juego = new Juego();
		string linea;
		while (!juego.terminado && (linea = Console.ReadLine()) != null) {
			juego.Ejecutar(linea);
		}
	}

	void Cargar(int indice) {
		escena = Escenas.orden[indice];
		Escenas.Construir(indice);
		apoyado = false;
	}

	// "[N] KEY ..." holds those keys for N frames; "click LABEL"; "enter|exit|down NAME" for the mouse;
	// "hit NAME" for the player touching NAME.
	public void Ejecutar(string linea) {
		string[] palabras = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string orden = palabras.FirstOrDefault() ?? "";
		// Everything after the first word, with inner spaces kept, so "click MENU PRINCIPAL" gives
		// the label "MENU PRINCIPAL"; an empty line gives "" for both.
		string resto = linea.Trim().Substring(orden.Length).Trim();
		if (orden == "click") {
			Frame(new KeyCode[0], resto);
		} else if (mensajes.ContainsKey(orden)) {
			GameObject objeto = GameObject.Find(resto);
			GameObject receptor = orden == "hit" ? GameObject.FindWithTag("Player") : objeto;
			if (objeto == null || receptor == null) {
				Console.WriteLine("no hay tal objeto: " + resto);
				return;
			}
			Frame(new KeyCode[0], null, () => receptor.SendMessage(mensajes[orden], new Collision(objeto)));
		} else {
			int n;
			// A leading number is a frame count: "30" holds no key for 30 frames, "W" holds W for
			// one frame, and "" runs one empty frame.
			if (!int.TryParse(orden, out n)) {
				n = 1;
			} else {
				palabras = palabras.Skip(1).ToArray();
			}
			// Every word is checked before any frame runs, so one unknown key runs no frame at
			// all.
			string desconocida = palabras.FirstOrDefault(p => !Enum.IsDefined(typeof(KeyCode), p));
			if (desconocida != null) {
				Console.WriteLine("tecla u orden desconocida: " + desconocida);
				return;
			}
			KeyCode[] teclas = palabras.Select(Enum.Parse<KeyCode>).ToArray();
			for (int i = 0; i < n && !terminado; i++) {
				Frame(teclas);
			}
		}
		if (!terminado) {
			Mostrar();
		}
	}

	// One frame; then the floor, which Unity's physics would give, and the level or quit asked for.
	public void Frame(KeyCode[] teclas, string clic = null, Action eventos = null) {
		Motor.Paso(teclas, clic, eventos);
		GameObject jugador = GameObject.FindWithTag("Player");
		if (jugador != null) {
			Vector3 p = jugador.transform.position;
			Vector3 v = jugador.rigidbody.velocity;
			// Example: at y = -0.1 falling at 3, the player goes to y = 0 with vertical speed 0;
			// an upward speed is kept, so a jump can leave the floor.
			if (p.y <= 0) {
				jugador.transform.position = new Vector3(p.x, 0, p.z);
				jugador.rigidbody.velocity = new Vector3(v.x, Math.Max(v.y, 0), v.z);
				if (!apoyado) {
					jugador.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Suelo")));
				}
			}
			apoyado = p.y <= 0;
		}
		object pedido = Motor.nivelPedido;
		Motor.nivelPedido = null;
		if (pedido != null) {
			// Takes a build index, or a name looked up in Escenas.orden; the new scene's scripts
			// get Start on the next frame.
			Cargar(pedido is int ? (int)pedido : Array.IndexOf(Escenas.orden, pedido));
		}
		if (Motor.salidaPedida) {
			Motor.salidaPedida = false;
			terminado = true;
			Console.WriteLine("quit");
		}
	}

	void Mostrar() {
		Console.WriteLine(escena + " t=" + Time.time.ToString("F2"));
		foreach (GameObject o in Motor.objetos) {
			string linea = "";
			if (o.rigidbody != null || o.GetComponent<IACircular>() != null) {
				linea += " pos " + o.transform.position + " yaw " + o.transform.eulerAngles.y.ToString("F0");
			}
			if (o.rigidbody != null) {
				linea += " vel " + o.rigidbody.velocity;
			}
			Animator a = o.GetComponent<Animator>();
			if (a != null) {
				linea += " | animator velocidad " + a.GetFloat("velocidad") + " enSuelo " + a.GetBool("enSuelo") + " vida " + a.GetInteger("vida");
			}
			Movimiento m = o.GetComponent<Movimiento>();
			if (m != null) {
				linea += " | vista " + m.nroCamara + " enSuelo " + m.enSuelo;
			}
			if (o.GetComponent<GUITexture>() != null) {
				linea += " textura " + o.GetComponent<GUITexture>().texture.name;
			}
			if (o.GetComponent<TextMesh>() != null) {
				linea += " texto " + o.GetComponent<TextMesh>().text;
			}
			if (linea != "") {
				Console.WriteLine("  " + o.name + linea);
			}
		}
	}
}
