using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, as its scene file would hold them: objects, components and
/// inspector values, with blank placeholder textures.
/// </summary>
public static class Escenas {
	// Build order: Application.LoadLevel by index uses it.
	public static readonly string[] orden = { "Inicio", "Nivel1", "MENUPRINCIPAL", "Ayudar", "Acercar" };

	// The project's user layers, as its settings would name them.
	static Escenas() {
		Motor.capas["Suelo"] = 8;
		Motor.capas["Enemigo"] = 9;
	}

	// Ayudar and Acercar hold no script of this project: they load empty.
	public static void Construir(int indice) {
		Motor.Limpiar();
		if (indice == 0) {
			new GameObject("destructor").AddComponent<destructor>();
		} else if (indice == 1) {
			Nivel1();
		} else if (indice == 2) {
			new GameObject("Menu").AddComponent<Menu>();
			Boton<jugar>("Ju");
			Boton<acerca>("Ac");
			Boton<Ayuda>("Ay");
			Boton<salir>("Sa");
		}
	}

	// A GUITexture button whose script holds the textures prefijo1 and prefijo2; it shows the first.
	static void Boton<T>(string prefijo) where T : MonoBehaviour, new() {
		GameObject boton = new GameObject(typeof(T).Name);
		T guion = boton.AddComponent<T>();
		foreach (string n in new[] { "1", "2" }) {
			Texture2D textura = new Texture2D(1, 1);
			textura.name = prefijo + n;
			typeof(T).GetField(textura.name).SetValue(guion, textura);
		}
		boton.AddComponent<GUITexture>().texture = (Texture)typeof(T).GetField(prefijo + "1").GetValue(guion);
	}

	static void Nivel1() {
		// Four start points far apart, a little above the floor, and a goal between each two.
		Transform[] inicios = new Transform[4];
		for (int i = 0; i < 4; i++) {
			inicios[i] = Objeto("posicionInicial" + (i + 1), new Vector3(100 * i, 1, 0)).transform;
			Objeto("llego" + (i + 1), new Vector3(100 * i + 50, 0, 0)).tag = "llego" + (i + 1);
		}
		GameObject jugador = Objeto("Player", inicios[0].position);
		jugador.tag = "Player";
		jugador.AddComponent<Rigidbody>();
		// The animator controller's parameters, with their defaults.
		Animator animador = jugador.AddComponent<Animator>();
		animador.SetFloat("velocidad", 0);
		animador.SetBool("enSuelo", false);
		animador.SetInteger("vida", 1);
		Movimiento movimiento = jugador.AddComponent<Movimiento>();
		movimiento.posicionInicial1 = inicios[0];
		movimiento.posicionInicial2 = inicios[1];
		movimiento.posicionInicial3 = inicios[2];
		movimiento.posicionInicial4 = inicios[3];

		Objeto("Suelo", Vector3.zero).layer = LayerMask.NameToLayer("Suelo");
		Patrulla("Plataforma", "Suelo", new Vector3(10, 0, 10), new Vector3(10, 0, 60));
		Patrulla("Gato", "Enemigo", new Vector3(20, 0, 20), new Vector3(40, 0, 20), new Vector3(40, 0, 40), new Vector3(20, 0, 40));
		GameObject fantasma = Objeto("Fantasma", new Vector3(-15, 2, -20));
		fantasma.layer = LayerMask.NameToLayer("Enemigo");
		fantasma.AddComponent<IACircular>().referencia = Objeto("centroFantasma", new Vector3(-20, 2, -20)).transform;

		// centro is at the camera's height, so that Vector3.Angle measures the horizontal sweep.
		GameObject camara = Objeto("Main Camera", new Vector3(0, 5, -8));
		camara.AddComponent<Camera>();
		camara.AddComponent<Rigidbody>().useGravity = false;
		ControlCamara control = camara.AddComponent<ControlCamara>();
		control.perso = jugador.transform;
		control.centro = Objeto("centro", new Vector3(0, 5, 0)).transform;

		Objeto("Pausa", Vector3.zero).AddComponent<Pausa>();
		GameObject cronometro = Objeto("Cronometro", Vector3.zero);
		cronometro.AddComponent<Cronometro>().TextTime = cronometro.AddComponent<TextMesh>();
		cronometro.AddComponent<texto>();
	}

	static GameObject Objeto(string nombre, Vector3 posicion) {
		GameObject objeto = new GameObject(nombre);
		objeto.transform.position = posicion;
		return objeto;
	}

	// A rigidbody without gravity that IALineal moves round its waypoints.
	static void Patrulla(string nombre, string capa, params Vector3[] puntos) {
		GameObject objeto = Objeto(nombre, puntos[0]);
		objeto.layer = LayerMask.NameToLayer(capa);
		objeto.AddComponent<Rigidbody>().useGravity = false;
		objeto.AddComponent<IALineal>().referencias = puntos.Select((p, i) => Objeto(nombre + i, p).transform).ToArray();
	}
}
