// Stands in for the Unity engine (Unity 4): keys, input, time, screen, immediate-mode GUI, levels and
// layers. What the host must carry out (a level to load, quitting) is only recorded in Motor.
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode {
		Space = 32,
		Alpha1 = 49,
		Alpha2 = 50,
		Alpha3 = 51,
		Alpha4 = 52,
		A = 97,
		D = 100,
		P = 112,
		S = 115,
		W = 119,
		LeftShift = 304
	}

	public static class Input {
		internal static HashSet<KeyCode> teclas = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> anteriores = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return teclas.Contains(key); }

		public static bool GetKeyUp(KeyCode key) { return anteriores.Contains(key) && !teclas.Contains(key); }
	}

	public static class Time {
		static Time() { timeScale = 1; }

		public static float timeScale { get; set; }
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	// The console host's window.
	public static class Screen {
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	public static class GUI {
		static GUI() { enabled = true; }

		public static bool enabled { get; set; }

		public static void BeginGroup(Rect position) {
		}

		public static void EndGroup() {
		}

		public static void Box(Rect position, string text) {
		}

		// True in the frame whose click names this label.
		public static bool Button(Rect position, string text) { return text == Motor.clic; }
	}

	public static class Application {
		public static void LoadLevel(int index) { Motor.nivelPedido = index; }
		public static void LoadLevel(string name) { Motor.nivelPedido = name; }
		public static void Quit() { Motor.salidaPedida = true; }
	}

	public struct LayerMask {
		public static int NameToLayer(string layerName) {
			int capa;
			return Motor.capas.TryGetValue(layerName, out capa) ? capa : -1;
		}
	}
}
