// Stand-in for the engine's scene objects: Object, GameObject, Component, MonoBehaviour and
// Transform, with message sending by reflection as the engine does it. No parenting: each object
// stands alone, so SendMessageUpwards reaches the object itself.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object {
		internal bool destroyed;

		public static void Destroy(Object obj) { Host.doomed.Add(obj); }

		public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && !obj.destroyed; }
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active && !destroyed; } }
		public void SetActive(bool value) { active = value; }
		public bool CompareTag(string tag) { return this.tag == tag; }
		public GameObject gameObject { get { return this; } }

		public T AddComponent<T>() where T : Component, new() {
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (var c in components)
				if (c is T t) return t;
			return null;
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>
		/// Calls every method of that name on this object's MonoBehaviours, passing the value to a
		/// method that takes one parameter; an inactive object has no receivers.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			int received = 0;
			if (activeSelf) {
				foreach (var c in components.ToArray()) {
					var (method, takesValue) = c is MonoBehaviour ? Method(c.GetType(), methodName) : (null, false);
					if (method == null) continue;
					method.Invoke(c, takesValue ? new[] { value } : null);
					received++;
				}
			}
			// Unity reports a message with no receiver as an error, while this stub only passes
			// the text to Debug.Log and carries on, which is why tests can look for "has no
			// receiver" in what a run printed.
			if (received == 0 && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			SendMessage(methodName, value, options);
		}

		public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		static readonly Dictionary<(Type, string), (MethodInfo, bool)> methods = new Dictionary<(Type, string), (MethodInfo, bool)>();

		/// <summary>The method of that name taking no parameter or one, and whether it takes one.</summary>
		internal static (MethodInfo method, bool takesValue) Method(Type type, string name) {
			if (!methods.TryGetValue((type, name), out var found)) {
				var method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				int parameters = method == null ? 0 : method.GetParameters().Length;
				found = parameters > 1 ? (null, false) : (method, parameters == 1);
				methods[(type, name)] = found;
			}
			return found;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public void SendMessageUpwards(string methodName, SendMessageOptions options) { gameObject.SendMessageUpwards(methodName, options); }
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { gameObject.SendMessageUpwards(methodName, value, options); }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print(object message) { Debug.Log(message); }

		/// <summary>Calls the method on this behaviour after that many seconds of game time.</summary>
		public void Invoke(string methodName, float time) {
			Host.invokes.Add((this, methodName, Time.timeSinceLevelLoad + time));
		}
	}

	/// <summary>Position, rotation and scale in world space (there are no parents).</summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
		public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles); }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}
}
