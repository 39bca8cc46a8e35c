// Stands in for the Unity engine (Unity 4): the components that the scenes hold. Nothing is drawn or
// animated; the animator keeps the parameters that the scripts set.
using System.Collections.Generic;

namespace UnityEngine {
	public class Rigidbody : Component {
		public Rigidbody() {
			mass = 1;
			useGravity = true;
		}

		public Vector3 velocity { get; set; }
		public float mass { get; set; }
		public bool useGravity { get; set; }

		public void MovePosition(Vector3 position) { transform.position = position; }

		// Unity's default force mode, applied over one fixed step of 0.02 s.
		public void AddForce(float x, float y, float z) { velocity = velocity + new Vector3(x, y, z) * (0.02f / mass); }
	}

	public class Collision {
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }

		public GameObject gameObject { get; private set; }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, object> parametros = new Dictionary<string, object>();

		public void SetFloat(string name, float value) { parametros[name] = value; }
		public void SetBool(string name, bool value) { parametros[name] = value; }
		public void SetInteger(string name, int value) { parametros[name] = value; }
		public float GetFloat(string name) { return Leer<float>(name); }
		public bool GetBool(string name) { return Leer<bool>(name); }
		public int GetInteger(string name) { return Leer<int>(name); }

		T Leer<T>(string nombre) {
			object valor;
			return parametros.TryGetValue(nombre, out valor) ? (T)valor : default(T);
		}
	}

	public class Camera : Behaviour {
	}

	public class GUITexture : Behaviour {
		public Texture texture { get; set; }
	}

	public class Texture : Object {
	}

	// A blank placeholder: no pixels are kept.
	public class Texture2D : Texture {
		public Texture2D(int width, int height) {
		}
	}

	public class TextMesh : Component {
		public string text { get; set; }
	}
}
