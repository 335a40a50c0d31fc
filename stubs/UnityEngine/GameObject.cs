// Stand-in for UnityEngine.GameObject: an object of the one scene, with its components. Awake and
// OnEnable go out when a component is added to an active object, or when its object is first
// activated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject gameObject {
			get { return this; }
		}

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			var behaviour = component as MonoBehaviour;
			if (activeSelf && behaviour != null) {
				Wake(behaviour);
			}
			return component;
		}

		public T GetComponent<T>() where T : class {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value) {
			if (activeSelf == value) {
				return;
			}
			activeSelf = value;
			foreach (var behaviour in Behaviours()) {
				if (value && !behaviour.awoken) {
					Wake(behaviour);
				} else if (behaviour.enabled) {
					behaviour.Call(value ? "OnEnable" : "OnDisable");
				}
			}
		}

		/// <summary>
		/// A method name that no behaviour declares is skipped silently here; Unity's SendMessage
		/// by default logs an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (var behaviour in Behaviours()) {
				behaviour.Call(methodName);
			}
		}

		internal List<MonoBehaviour> Behaviours() {
			return components.OfType<MonoBehaviour>().ToList();
		}

		private static void Wake(MonoBehaviour behaviour) {
			behaviour.awoken = true;
			behaviour.Call("Awake");
			if (behaviour.enabled) {
				behaviour.Call("OnEnable");
			}
		}
	}
}
