// Stands in for Unity's engine, which these machines lack: its objects and components, with only
// the members that src/ and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// This stub removes the object from the scene at once, while Unity's Destroy waits until
		/// the end of the current frame. This one also accepts only a GameObject.
		/// </summary>
		public static void Destroy(GameObject obj) {
			Engine.objects.Remove(obj);
		}
	}

	public class GameObject : Object {
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		public readonly List<Component> components = new List<Component>();

		// A new object joins the scene loaded; a UI object gets a RectTransform.
		public GameObject(string name, bool ui = false) {
			this.name = name;
			transform = ui ? AddComponent<RectTransform>() : AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		/// <summary>
		/// In this stub the call only sets the flag; Unity also calls OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
		}
		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void StartCoroutine(string methodName) {
			Engine.Resume(this, (IEnumerator)Engine.Call(this, methodName));
		}
	}

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		// Nothing is rotated, so the local axes are the world's.
		public Vector3 right { get { return new Vector3(1, 0, 0); } }
		public Vector3 up { get { return new Vector3(0, 1, 0); } }
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
		public Rect rect;
	}

	public class Collider2D : Behaviour {
	}

	public class Texture2D : Object {
	}

	public class Animator : Behaviour {
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetFloat(string name, float value) {
			parameters[name] = value;
		}
		public void SetBool(string name, bool value) {
			parameters[name] = value;
		}
		public bool GetBool(string name) {
			object value;
			return parameters.TryGetValue(name, out value) && (bool)value;
		}
	}

	public class AudioSource : Behaviour {
		public bool mute, playOnAwake, isPlaying;
		public void Play() {
			isPlaying = true;
		}
	}

	public struct Vector2 {
		public float x, y;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf {
		public static float Abs(float f) {
			return System.Math.Abs(f);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}

// PindahScene, loading, onFinish and pauseMode name this; nothing in it is called.
namespace UnityEngine.SceneManagement {}
