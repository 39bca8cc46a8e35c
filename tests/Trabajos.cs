/*
 * Plays the example through Juego's text commands and checks what the scripts leave behind: the
 * loaded scene, velocities, positions, yaw, animator parameters, textures and printed lines. Each
 * load rebuilds Motor's object list, so objects are looked up by name again. Each frame is 0.02 s,
 * so 50 frames make one second of game time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the scripts do, through the example's scenes and the stand-in's frames, then
/// the branches that these rest on. The engine is static, so the tests share one class and run in turn.
/// </summary>
public class Trabajos {
	/// <summary>
	/// Time.timeScale is static; a test left paused would freeze the next test's frames, since
	/// deltaTime is 0.02 × timeScale.
	/// </summary>
	public Trabajos() { Time.timeScale = 1; }

	static GameObject O(string nombre) { return GameObject.Find(nombre); }

	static Rigidbody Jugador() { return O("Player").rigidbody; }

	static Animator Animador() { return O("Player").GetComponent<Animator>(); }

	/// <summary>
	/// Output is redirected only while accion runs and is restored in finally; splitting on '\n'
	/// leaves an empty last entry.
	/// </summary>
	static string[] Lineas(Action accion) {
		TextWriter consola = Console.Out;
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		try {
			accion();
		} finally {
			Console.SetOut(consola);
		}
		return salida.ToString().Split('\n');
	}

	// Nivel1 with the player landed at posicionInicial1, (0, 0, 0).
	static Juego EnSuelo() {
		Juego juego = new Juego(1);
		juego.Ejecutar("30");
		return juego;
	}

	[Fact]
	public void SplashCargaElMenuALosDosSegundos() {
		Juego juego = new Juego();
		juego.Ejecutar("99");
		Assert.Equal("Inicio", juego.escena);
		juego.Ejecutar("3");
		Assert.Equal("MENUPRINCIPAL", juego.escena);
	}

	[Theory]
	[InlineData("jugar", "Ju", "Nivel1")]
	[InlineData("acerca", "Ac", "Acercar")]
	[InlineData("Ayuda", "Ay", "Ayudar")]
	[InlineData("salir", "Sa", null)]
	public void BotonCambiaSuTexturaYCargaOSale(string boton, string textura, string escena) {
		Juego juego = new Juego(2);
		juego.Ejecutar("enter " + boton);
		Assert.Equal(textura + "2", O(boton).GetComponent<GUITexture>().texture.name);
		juego.Ejecutar("exit " + boton);
		Assert.Equal(textura + "1", O(boton).GetComponent<GUITexture>().texture.name);
		juego.Ejecutar("down " + boton);
		Assert.Equal(escena ?? "MENUPRINCIPAL", juego.escena);
		Assert.Equal(escena == null, juego.terminado);
	}

	[Fact]
	public void MenuImprimeCadaBotonCargaNivel1YSale() {
		Juego juego = new Juego(2);
		string[] lineas = Lineas(() => {
			juego.Ejecutar("click Jugar");
			juego.Ejecutar("");
		});
		Assert.Contains("Jugar", lineas);
		Assert.Equal("Nivel1", juego.escena);

		juego = new Juego(2);
		lineas = Lineas(() => {
			foreach (string boton in new[] { "Creditos", "Ayuda", "Salir" }) {
				juego.Ejecutar("click " + boton);
				juego.Ejecutar("");
			}
		});
		// Drops Mostrar's lines (indented objects and the MENUPRINCIPAL heading) and the empty
		// last entry, leaving what the scripts printed and Juego's "quit"; no heading follows the
		// quit.
		Assert.Equal(new[] { "Opciones", "Ayuda", "Salir", "quit" }, lineas.Where(l => !l.StartsWith(" ") && !l.StartsWith("MENUPRINCIPAL") && l != ""));
		Assert.True(juego.terminado);
	}

	[Fact]
	public void PausaDetieneYReanudaYElMenuCarga() {
		Juego juego = EnSuelo();
		juego.Ejecutar("P");
		juego.Ejecutar("");
		// With timeScale 0, every frame's deltaTime is 0, so nothing moves: ten frames of W leave
		// the Gato and the player where they were.
		Assert.Equal(0, Time.timeScale);
		Vector3 gato = O("Gato").transform.position;
		juego.Ejecutar("10 W");
		Assert.Equal(gato, O("Gato").transform.position);
		Assert.Equal(Vector3.zero, O("Player").transform.position);
		juego.Ejecutar("P");
		juego.Ejecutar("");
		Assert.Equal(1, Time.timeScale);
		juego.Ejecutar("click MENU PRINCIPAL");
		Assert.Equal("MENUPRINCIPAL", juego.escena);
		juego.Ejecutar("click Jugar");
		juego.Ejecutar("");
		Assert.Equal("Nivel1", juego.escena);
	}

	[Fact]
	public void MenuPrincipalDesdeLaPausaDevuelveElTiempo() {
		Juego juego = EnSuelo();
		juego.Ejecutar("P");
		juego.Ejecutar("");
		juego.Ejecutar("click MENU PRINCIPAL");
		Assert.Equal("MENUPRINCIPAL", juego.escena);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CaminaCorreYFrena() {
		Juego juego = EnSuelo();
		juego.Ejecutar("W");
		// One frame of W walks at 10 along +z facing yaw -90; LeftShift runs at 15; no key stops
		// both the player and the animator's velocidad.
		Assert.Equal(new Vector3(0, 0, 10), Jugador().velocity);
		Assert.Equal(-90, Jugador().transform.eulerAngles.y);
		Assert.Equal(1, Animador().GetFloat("velocidad"));
		juego.Ejecutar("LeftShift W");
		Assert.Equal(new Vector3(0, 0, 15), Jugador().velocity);
		juego.Ejecutar("");
		Assert.Equal(Vector3.zero, Jugador().velocity);
		Assert.Equal(0, Animador().GetFloat("velocidad"));
	}

	[Theory]
	[InlineData("Alpha1", -10, 10, -135)]
	[InlineData("Alpha2", 10, 10, -45)]
	[InlineData("Alpha3", 10, -10, 45)]
	[InlineData("Alpha4", -10, -10, 135)]
	public void CadaVistaTieneSuDiagonal(string vista, float x, float z, float yaw) {
		Juego juego = EnSuelo();
		juego.Ejecutar(vista + " W A");
		// Each view turns the W A diagonal by 90 degrees: (-10, 10) in view 1, (10, 10) in view 2,
		// (10, -10) in view 3 and (-10, -10) in view 4, with yaw stepping 90 from -135.
		Assert.Equal(new Vector3(x, 0, z), Jugador().velocity);
		Assert.Equal(yaw, Jugador().transform.eulerAngles.y);
	}

	[Fact]
	public void CamaraGiraNoventaGradosYVuelveASeguir() {
		Juego juego = EnSuelo();
		juego.Ejecutar("Alpha2");
		juego.Ejecutar("224");
		// 45 degrees clockwise seen from above, about centro (0, 5, 0), from (0, 5, -8).
		Vector3 camara = O("Main Camera").transform.position;
		Assert.Equal(-8 * Math.Sin(Math.PI / 4), camara.x, 2);
		Assert.Equal(-8 * Math.Cos(Math.PI / 4), camara.z, 2);
		juego.Ejecutar("250");
		// It follows 8 from the player on its -x side, facing +x, where W walks in view 2.
		camara = O("Main Camera").transform.position;
		Assert.InRange(camara.x, -8, -7.9);
		Assert.InRange(camara.z, -0.5, 0);
	}

	[Fact]
	public void CamaraVuelveASeguirSiSeEligeOtraVezSuVista() {
		Juego juego = EnSuelo();
		juego.Ejecutar("Alpha2");
		juego.Ejecutar("100");
		juego.Ejecutar("Alpha1");
		// W walks at 10 per second, so 20 frames (0.4 s) move the player, and the camera that
		// follows it, 4 along z.
		juego.Ejecutar("2 W");
		float z = O("Main Camera").transform.position.z;
		juego.Ejecutar("20 W");
		Assert.Equal(z + 4, O("Main Camera").transform.position.z, 1);
	}

	[Fact]
	public void CamaraGiraCientoOchentaGradosYTermina() {
		Juego juego = EnSuelo();
		juego.Ejecutar("Alpha3");
		// 850 frames (17 s) leave the camera past z = 7; 50 more end the half turn at about (0, 5,
		// 8), opposite its start.
		juego.Ejecutar("850");
		Assert.True(O("Main Camera").transform.position.z > 7);
		juego.Ejecutar("50");
		Assert.InRange(O("Main Camera").transform.position.z, 7.9, 8);
	}

	[Fact]
	public void SaltaSoloDesdeElSueloYAterriza() {
		Juego juego = EnSuelo();
		juego.Ejecutar("Space");
		// The jump's 20 gets one frame of gravity, since Motor moves rigidbodies after Update: 20
		// - 9.81 × 0.02 = 19.8038. A second Space in the air only adds gravity.
		Assert.Equal(20 + Motor.gravedad * Motor.paso, Jugador().velocity.y, 4);
		Assert.False(O("Player").GetComponent<Movimiento>().enSuelo);
		float vertical = Jugador().velocity.y;
		juego.Ejecutar("Space");
		Assert.Equal(vertical + Motor.gravedad * Motor.paso, Jugador().velocity.y, 4);
		juego.Ejecutar("210");
		Assert.True(O("Player").GetComponent<Movimiento>().enSuelo);
		Assert.True(Animador().GetBool("enSuelo"));
	}

	[Fact]
	public void PlataformaSumaSuVelocidadYQuietoSigueEnReposo() {
		Juego juego = EnSuelo();
		juego.Ejecutar("hit Plataforma");
		Vector3 plataforma = O("Plataforma").rigidbody.velocity;
		Assert.Equal(new Vector3(0, 0, 10), plataforma);
		Assert.Equal(plataforma, Jugador().velocity);
		// The platform's (0, 0, 10) becomes the player's velocity while velocidad stays 0; D then
		// adds 10 along x and sets velocidad to 1.
		Assert.Equal(0, Animador().GetFloat("velocidad"));
		juego.Ejecutar("D");
		Assert.Equal(new Vector3(10, 0, 10), Jugador().velocity);
		Assert.Equal(1, Animador().GetFloat("velocidad"));
	}

	[Fact]
	public void EnemigoMataYNivel1SeReiniciaATresSegundos() {
		Juego juego = EnSuelo();
		GameObject jugador = O("Player");
		juego.Ejecutar("hit Gato");
		Assert.Equal(0, Animador().GetInteger("vida"));
		juego.Ejecutar("W");
		Assert.Equal(Vector3.zero, Jugador().velocity);
		// 140 more frames are 2.8 s, with the same player; 20 more reach 3.2 s, past three
		// seconds, and Nivel1 is rebuilt with a new player.
		juego.Ejecutar("140");
		Assert.Same(jugador, O("Player"));
		juego.Ejecutar("20");
		Assert.Equal("Nivel1", juego.escena);
		Assert.NotSame(jugador, O("Player"));
	}

	[Fact]
	public void MetasLlevanAlSiguienteInicioYLaUltimaTermina() {
		Juego juego = EnSuelo();
		for (int i = 1; i <= 3; i++) {
			juego.Ejecutar("hit llego" + i);
			Vector3 inicio = O("posicionInicial" + (i + 1)).transform.position;
			Assert.Equal(inicio.x, O("Player").transform.position.x);
			// y is compared to one decimal because Motor moves the player by its velocity after
			// the goal's message, in the same frame.
			Assert.Equal(inicio.y, O("Player").transform.position.y, 1);
		}
		Assert.Contains("fin juego", Lineas(() => juego.Ejecutar("hit llego4")));
	}

	[Fact]
	public void GatoPatrullaMirandoASuRumbo() {
		Juego juego = new Juego(1);
		juego.Ejecutar("");
		Assert.Equal(new Vector3(10, 0, 0), O("Gato").rigidbody.velocity);
		Assert.Equal(0, O("Gato").transform.eulerAngles.y);
		// The Gato goes from (20, 0, 20) to (40, 0, 20) at 10, so the first leg takes 100 frames;
		// after 151 frames it is on the +z leg, at yaw -90.
		juego.Ejecutar("150");
		Assert.Equal(new Vector3(0, 0, 10), O("Gato").rigidbody.velocity);
		Assert.Equal(-90, O("Gato").transform.eulerAngles.y);
	}

	[Fact]
	public void GatoCierraElCircuitoEnElPrimerPunto() {
		Juego juego = new Juego(1);
		// Each 20-unit leg takes 2 s: at 7 s the Gato is on the fourth leg, moving along -z; at 9
		// s it is back on the first, with z = 20 exactly.
		juego.Ejecutar("350");
		Assert.Equal(new Vector3(0, 0, -10), O("Gato").rigidbody.velocity);
		Assert.Equal(90, O("Gato").transform.eulerAngles.y);
		juego.Ejecutar("100");
		Assert.Equal(new Vector3(10, 0, 0), O("Gato").rigidbody.velocity);
		Assert.Equal(20, O("Gato").transform.position.z);
		Assert.InRange(O("Gato").transform.position.x, 20, 40);
	}

	[Fact]
	public void FantasmaGiraDoscientosGradosPorSegundo() {
		Juego juego = new Juego(1);
		// Fantasma starts 5 along +x from centroFantasma, so after the turn x = 5 cos 80° and z =
		// -5 sin 80°; 20 frames are 0.4 s, which at 200 degrees per second is 80 degrees.
		juego.Ejecutar("20");
		// 80 degrees clockwise seen from above, 5 from centroFantasma.
		Vector3 radio = O("Fantasma").transform.position - O("centroFantasma").transform.position;
		Assert.Equal(5 * Math.Cos(80 * Math.PI / 180), radio.x, 3);
		Assert.Equal(-5 * Math.Sin(80 * Math.PI / 180), radio.z, 3);
	}

	[Fact]
	public void CronometroMuestraSegundosYParaEnPausa() {
		Juego juego = new Juego(1);
		juego.Ejecutar("160");
		TextMesh texto = O("Cronometro").GetComponent<TextMesh>();
		// 160 frames are 3.2 s, shown in whole seconds as "3"; paused frames add no time, and 50
		// more frames take it past 4.
		Assert.Equal("3", texto.text);
		juego.Ejecutar("P");
		juego.Ejecutar("");
		juego.Ejecutar("100");
		Assert.Equal("3", texto.text);
		juego.Ejecutar("P");
		juego.Ejecutar("");
		juego.Ejecutar("50");
		Assert.Equal("4", texto.text);
	}
}
