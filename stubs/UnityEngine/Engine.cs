// Stands in for Unity's engine, which these machines lack: the frame that runs the scripts, and the
// engine's static services, with only the members that src/ and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	// The player's side: the scene's objects, its loading and its frames, for the host to drive.
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string[] scenes;
		public static System.Action<string> build;
		public static bool quit;
		internal static int next = -1;
		static readonly List<(MonoBehaviour owner, IEnumerator body)> routines = new List<(MonoBehaviour, IEnumerator)>();

		// Destroys the old scene's objects and has the host build the new one.
		public static void Load(int index) {
			next = -1;
			objects.Clear();
			routines.Clear();
			Application.loadedLevel = index;
			System.Console.WriteLine("load " + scenes[index]);
			build(scenes[index]);
		}

		public static void Frame() {
			foreach (MonoBehaviour script in Scripts(objects)) {
				if (Live(script) && !script.started) {
					script.started = true;
					Call(script, "Start");
				}
			}
			if (Time.timeScale > 0) {
				Send(objects, "FixedUpdate");
			}
			Send(objects, "Update");
			foreach (var routine in routines.ToList()) {
				WaitForSeconds wait = routine.body.Current as WaitForSeconds;
				if (Live(routine.owner) && (wait == null || (wait.seconds -= Time.deltaTime) <= 0)) {
					routines.Remove(routine);
					Resume(routine.owner, routine.body);
				}
			}
			GUI.drawn.Clear();
			Send(objects, "OnGUI");
			Input.down.Clear();
			Input.up.Clear();
			if (next >= 0) {
				Load(next);
			}
		}

		// other's collider enters obj's trigger.
		public static void Trigger(GameObject obj, GameObject other) {
			Send(new List<GameObject> { obj }, "OnTriggerEnter2D", other.GetComponent<Collider2D>());
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator body) {
			if (body.MoveNext()) {
				routines.Add((owner, body));
			}
		}

		internal static object Call(object target, string method, params object[] args) {
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return info == null ? null : info.Invoke(target, args);
		}

		static List<MonoBehaviour> Scripts(List<GameObject> scene) {
			return scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		// Enabled, on an object that is shown and not destroyed.
		static bool Live(MonoBehaviour script) {
			return script.enabled && script.gameObject.activeSelf && objects.Contains(script.gameObject);
		}

		static void Send(List<GameObject> scene, string message, params object[] args) {
			foreach (MonoBehaviour script in Scripts(scene)) {
				if (Live(script) && script.started) {
					Call(script, message, args);
				}
			}
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		// Every frame is a fixed step of 0.02 s, scaled.
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public enum KeyCode { Escape }

	public static class Input {
		// What the host pressed or released, for this frame only.
		public static readonly HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key.ToString());
		}
		public static bool GetButtonDown(string buttonName) {
			return down.Contains(buttonName);
		}
		public static bool GetButtonUp(string buttonName) {
			return up.Contains(buttonName);
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		// The load happens at the end of the frame.
		public static void LoadLevel(int index) {
			Engine.next = index;
		}
		public static void LoadLevel(string name) {
			LoadLevel(System.Array.FindIndex(Engine.scenes, s => string.Equals(s, name, System.StringComparison.OrdinalIgnoreCase)));
		}
		public static void Quit() {
			System.Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Screen {
		public static int width, height;
		public static bool fullScreen;
		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class PlayerPrefs {
		// Kept in memory for the run.
		public static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) {
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}
		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}

	public static class GUI {
		// Each open group's place on screen and the part of it left visible; the boxes of this frame,
		// clipped to their groups.
		static readonly Stack<Rect[]> groups = new Stack<Rect[]>();
		public static readonly List<Rect> drawn = new List<Rect>();
		public static void BeginGroup(Rect position) {
			groups.Push(Place(position));
		}
		public static void EndGroup() {
			groups.Pop();
		}
		public static void Box(Rect position, Texture2D image) {
			drawn.Add(Place(position)[1]);
		}

		static Rect[] Place(Rect r) {
			if (groups.Count == 0) {
				return new[] { r, r };
			}
			Rect[] parent = groups.Peek();
			Rect placed = new Rect(parent[0].x + r.x, parent[0].y + r.y, r.width, r.height);
			Rect clip = parent[1];
			float x = System.Math.Max(placed.x, clip.x), y = System.Math.Max(placed.y, clip.y);
			float right = System.Math.Min(placed.x + placed.width, clip.x + clip.width);
			float bottom = System.Math.Min(placed.y + placed.height, clip.y + clip.height);
			return new[] { placed, new Rect(x, y, System.Math.Max(0, right - x), System.Math.Max(0, bottom - y)) };
		}
	}
}
