// Stands in for the Unity engine's player loop; not a Unity type. The host builds a scene's objects,
// calls Paso once a frame and carries out the level or quit that the scripts asked for.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Motor {
		public const float paso = 0.02f;
		public const float gravedad = -9.81f;

		// The objects of the loaded scene.
		public static readonly List<GameObject> objetos = new List<GameObject>();
		// Unity's built-in layers; the project's settings add its user layers (8 to 31).
		public static readonly Dictionary<string, int> capas = new Dictionary<string, int> {
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }
		};
		// Set by Application.LoadLevel (a name or a build index) and Application.Quit.
		public static object nivelPedido;
		public static bool salidaPedida;
		internal static string clic;
		// Game time is summed in double, so that N frames of 0.02 s come to N × 0.02 s.
		static double reloj;
		static readonly List<Tuple<MonoBehaviour, string, float>> invocaciones = new List<Tuple<MonoBehaviour, string, float>>();

		internal static void Invocar(MonoBehaviour guion, string metodo, float segundos) {
			invocaciones.Add(Tuple.Create(guion, metodo, Time.time + segundos));
		}

		// The old scene's objects go, with their pending invokes.
		public static void Limpiar() {
			objetos.Clear();
			invocaciones.Clear();
		}

		// One frame: Start once before a behaviour's first Update, the host's messages (mouse,
		// collisions), Update, the rigidbodies' motion, the invokes due by scaled time, then OnGUI: once
		// for the click's event with the button clicked in this frame, and once more to repaint.
		public static void Paso(IEnumerable<KeyCode> teclas, string clic = null, Action mensajes = null) {
			Input.anteriores = Input.teclas;
			Input.teclas = new HashSet<KeyCode>(teclas);
			Motor.clic = clic;
			Time.deltaTime = paso * Time.timeScale;
			reloj += Time.deltaTime;
			Time.time = (float)reloj;
			List<MonoBehaviour> guiones = objetos.SelectMany(o => o.componentes).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour g in guiones.Where(g => !g.iniciado)) {
				g.iniciado = true;
				g.Llamar("Start");
			}
			mensajes?.Invoke();
			guiones.ForEach(g => g.Llamar("Update"));
			foreach (Rigidbody r in objetos.Select(o => o.rigidbody).Where(r => r != null)) {
				if (r.useGravity) {
					r.velocity = r.velocity + new Vector3(0, gravedad * Time.deltaTime, 0);
				}
				r.transform.position = r.transform.position + r.velocity * Time.deltaTime;
			}
			foreach (var i in invocaciones.Where(i => i.Item3 <= Time.time).ToList()) {
				invocaciones.Remove(i);
				i.Item1.Llamar(i.Item2);
			}
			if (clic != null) {
				guiones.ForEach(g => g.Llamar("OnGUI"));
				Motor.clic = null;
			}
			guiones.ForEach(g => g.Llamar("OnGUI"));
		}
	}
}
