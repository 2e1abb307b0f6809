// Plain stand-in for the Unity engine: called members, the scene, frames and messages.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine {
	public record struct Vector3(float x, float y, float z);

	public record struct Vector2(float x, float y) {
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public class Object {
		public static T FindObjectOfType<T>() where T : Object => GameObject.live.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Destroy removes the component at once and accepts only components; Unity defers
		/// destruction to the end of the frame and can also destroy whole GameObjects.
		/// </summary>
		public static void Destroy(Object obj) => ((Component)obj).gameObject.components.Remove((Component)obj);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

		internal void Call(string name, object value) {
			var method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class GameObject : Object {
		static List<GameObject> scene = new();
		internal static IEnumerable<Component> live => scene.Where(g => g.activeSelf).SelectMany(g => g.components);
		internal List<Component> components = new();
		public Transform transform;
		public bool activeSelf = true;
		public GameObject gameObject => this;

		public GameObject() {
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Components without the method are skipped silently; Unity's SendMessage by default logs
		/// an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value = null) => components.ToList().ForEach(c => c.Call(methodName, value));
	}

	public static class Engine {
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			foreach (var script in GameObject.live.OfType<MonoBehaviour>().ToList()) {
				if (!script.started)
					script.Call("Start", null);
				script.started = true;
				script.Call("Update", null);
			}
		}
	}
}
