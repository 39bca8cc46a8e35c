// Stands in for the Unity engine (Unity 4): scene objects, their components and the scripts' base class.
// Message methods (Start, Update, OnGUI, OnMouseDown, OnCollisionEnter...) are private in the scripts,
// so they are found by name, as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> componentes = new List<Component>();

		// A new object belongs to the scene that is loaded.
		public GameObject(string name) {
			this.name = name;
			tag = "Untagged";
			transform = AddComponent<Transform>();
			Motor.objetos.Add(this);
		}

		public int layer { get; set; }
		public string tag { get; set; }
		public Transform transform { get; private set; }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T AddComponent<T>() where T : Component, new() {
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in componentes) {
				if (c is T buscado) {
					return buscado;
				}
			}
			return null;
		}

		// The stand-in has no hierarchy of children: the object itself counts, as in Unity.
		public T GetComponentInChildren<T>() where T : Component { return GetComponent<T>(); }

		public static GameObject Find(string name) { return Motor.objetos.Find(o => o.name == name); }

		public static GameObject FindWithTag(string tag) { return Motor.objetos.Find(o => o.tag == tag); }

		public void SendMessage(string methodName, object value = null) {
			foreach (Component c in componentes.ToArray()) {
				(c as MonoBehaviour)?.Llamar(methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool iniciado;

		// Unity writes it to the console log: here a line on standard output.
		public static void print(object message) { Console.WriteLine(message); }

		public void Invoke(string methodName, float time) { Motor.Invocar(this, methodName, time); }

		internal void Llamar(string metodo, object valor = null) {
			MethodInfo m = GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) {
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { valor });
			}
		}
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; set; }

		// Turns the position about axis through point by angle degrees, clockwise seen from the axis tip
		// in Unity's left-handed space (Rodrigues' formula), and adds the turn to eulerAngles.
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Vector3 k = axis / Vector3.Magnitude(axis);
			Vector3 v = position - point;
			double radianes = angle * Math.PI / 180;
			float cos = (float)Math.Cos(radianes);
			float sin = (float)Math.Sin(radianes);
			Vector3 cruz = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
			float punto = k.x * v.x + k.y * v.y + k.z * v.z;
			position = point + v * cos + cruz * sin + k * (punto * (1 - cos));
			eulerAngles = eulerAngles + k * angle;
		}
	}
}
