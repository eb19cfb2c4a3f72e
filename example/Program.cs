// The start: plays the part of Unity's player and the game's scenes. It builds each scene's objects
// with the scripts of src/ attached and their inspector fields set, turns typed lines into the
// player's input, runs frames and prints what the screen shows.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	// In build order: Application.loadedLevel indexes these.
	static readonly string[] scenes = { "menu", "loading", "List", "gameplay", "credits" };

	static void Main(string[] args) {
		// With no argument the run starts at the menu. An unknown name prints the scene list and
		// returns before any engine state is set.
		string scene = args.Length > 0 ? args[0] : "menu";
		if (!scenes.Contains(scene)) {
			Console.WriteLine("no scene " + scene + "; the scenes are " + string.Join(", ", scenes));
			return;
		}
		Boot(scene);
		string line;
		// Reading stops at the end of input, or once a script has called Application.Quit, which
		// sets Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Do(line);
		}
	}

	// A new run: what stays across scene loads starts afresh, then the scene's first frame runs.
	public static void Boot(string scene) {
		// Engine.Load needs the names and the build callback, because it passes the scene's name
		// at that index to Build.
		Engine.scenes = scenes;
		Engine.build = Build;
		Engine.quit = false;
		Time.timeScale = 1;
		// Saved settings are wiped so each run starts with none, and GetInt then gives 0 for every
		// key.
		PlayerPrefs.ints.Clear();
		// This is reset to 1280x720 windowed, so any other size shown by state was set by the
		// scene's own scripts.
		Screen.SetResolution(1280, 720, false);
		Engine.Load(Array.IndexOf(scenes, scene));
		// This first frame runs Start on every live script before its Update, so the scene is
		// already started when Boot returns.
		Engine.Frame();
	}

	public static GameObject Find(string name) {
		// Hidden objects are still found. Destroyed ones are gone from Engine.objects, so they
		// give null, as does a name the scene lacks.
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}

	// One typed line: its input, then one frame (or N for "frames N").
	public static void Do(string line) {
		// Empty entries are dropped, so "frames   5" reads the same as "frames 5".
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = w.Length > 0 ? w[0] : "";
		GameObject target = w.Length > 1 ? Find(w[1]) : null;
		// The third word names who enters a trigger, with "Player" when it is missing.
		GameObject who = Find(w.Length > 2 ? w[2] : "Player");
		int frames = 1;
		float number = 0;
		// Scans the target's scripts in the order they were added. It takes the first one with a
		// public method named by the third word whose parameter count equals the words after it.
		// For example, "click Player moveHorizontal -1" has four words, so it needs a method with
		// one parameter.
		var click = target == null || w.Length < 3 ? default : target.components.OfType<MonoBehaviour>()
			.Select(s => (script: s, method: s.GetType().GetMethod(w[2])))
			.FirstOrDefault(c => c.method != null && c.method.GetParameters().Length == w.Length - 3);
		// Prints without running a frame.
		if (command == "state" && w.Length == 1) {
			State();
			return;
		}
		else if (command == "frames" && w.Length == 2 && int.TryParse(w[1], out frames) && frames > 0) {
		}
		else if ((command == "key" || command == "down") && w.Length == 2) {
			// Engine.Frame clears these sets after OnGUI, so a press lasts for the one frame that
			// follows.
			UnityEngine.Input.down.Add(w[1]);
		}
		else if (command == "up" && w.Length == 2) {
			UnityEngine.Input.up.Add(w[1]);
		}
		else if ((command == "show" || command == "hide") && w.Length == 2 && target != null) {
			// This only flips the flag. Scripts on an object just shown get Start in the frame
			// that runs next.
			target.SetActive(command == "show");
		}
		else if (command == "enter" && w.Length <= 3 && target != null && who != null) {
			// Sends OnTriggerEnter2D to the target's scripts with who's first Collider2D, which is
			// null if who has none.
			Engine.Trigger(target, who);
		}
		else if (command == "click" && click.method != null && (w.Length == 3 || float.TryParse(w[3], out number))) {
			// Any argument is passed as a float, parsed from the fourth word.
			click.method.Invoke(click.script, w.Length == 3 ? new object[0] : new object[] { number });
		}
		else {
			// A line that cannot be read runs no frame.
			Console.WriteLine("cannot read \"" + line + "\": frames N, key Escape, down Jump, up Jump, click OBJECT METHOD [NUMBER],"
				+ " show OBJECT, hide OBJECT, enter OBJECT [WHO] or state, with objects of the scene shown by state");
			return;
		}
		// Frames stop early once a script quits.
		for (int i = 0; i < frames && !Engine.quit; i++) {
			Engine.Frame();
		}
	}

	static void State() {
		Console.WriteLine("scene " + scenes[Application.loadedLevel] + ", timeScale " + Time.timeScale + ", screen " + Screen.width
			+ "x" + Screen.height + (Screen.fullScreen ? " fullscreen" : "") + ", PlayerPrefs " + string.Join(" ", PlayerPrefs.ints.Select(p => p.Key + "=" + p.Value)));
		foreach (GameObject obj in Engine.objects.Where(o => o.activeSelf)) {
			Console.WriteLine(obj.name + " at " + Show(obj.transform.position) + " scale " + Show(obj.transform.localScale));
			foreach (Component c in obj.components) {
				// For a script, only public fields declared on its own class with primitive or
				// string type are listed, so object references are skipped. A plain Transform or a
				// Collider2D matches no case and prints nothing.
				string shown = c is MonoBehaviour ? string.Join(" ", c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
						.Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string)).Select(f => f.Name + "=" + f.GetValue(c)))
					: c is Text text ? "text " + text.text
					: c is AudioSource audio ? "mute " + audio.mute + ", playOnAwake " + audio.playOnAwake + ", played " + audio.isPlaying
					: c is Animator anim ? "enabled " + anim.enabled + " " + string.Join(" ", anim.parameters.Select(p => p.Key + "=" + p.Value))
					: c is RectTransform rt ? "anchoredPosition " + rt.anchoredPosition.x + ", " + rt.anchoredPosition.y
					: null;
				if (shown != null) {
					Console.WriteLine("  " + c.GetType().Name + ": " + shown);
				}
			}
		}
		// These are the boxes the last frame's OnGUI drew, already clipped to their groups.
		foreach (Rect box in GUI.drawn) {
			Console.WriteLine("GUI box at " + box.x + ", " + box.y + ", " + box.width + " wide, " + box.height + " high");
		}
	}

	static string Show(Vector3 v) {
		// Prints at most two decimals, so -0.5 shows as "-0.5" and 1 as "1".
		return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
	}

	/// <summary>
	/// The object is created active, then switched off, so its scripts do not Start until it is
	/// shown.
	/// </summary>
	static GameObject Hidden(string name) {
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}

	// The scenes' objects, as the editor would have laid them out.
	static void Build(string scene) {
		switch (scene) {
		case "menu":
			GameObject main = new GameObject("Main"), dialog = Hidden("Dialog"), bgm = new GameObject("BGM"), button = new GameObject("ButtonMenu");
			main.AddComponent<Onstart>();
			main.AddComponent<Fullscreen>();
			main.AddComponent<DialogClose>().Dialog = dialog.transform;
			bgm.AddComponent<AudioSource>();
			bgm.AddComponent<musicManager>();
			button.AddComponent<AudioSource>();
			// MusicOn and MusicOff share the BGM and ButtonMenu objects and start only when shown.
			musicPrefsOn on = Hidden("MusicOn").AddComponent<musicPrefsOn>();
			on.bgm = bgm;
			on.buttonMenu = button;
			musicPrefsOf off = Hidden("MusicOff").AddComponent<musicPrefsOf>();
			off.bgm = bgm;
			off.buttonMenu = button;
			// A UI object, so its transform is the RectTransform that the cast below sets. Its
			// Animator starts disabled.
			GameObject panel = new GameObject("Panel", true);
			((RectTransform)panel.transform).rect = new Rect(0, 0, 480, 300);
			Animator slide = panel.AddComponent<Animator>();
			slide.enabled = false;
			new GameObject("SlideMenu").AddComponent<UISlideMenu>().contentPanel = slide;
			new GameObject("Play").AddComponent<PindahScene>().tujuanScene = "loading";
			new GameObject("Credits").AddComponent<PindahScene>().tujuanScene = "credits";
			break;
		case "loading":
			new GameObject("Loading").AddComponent<loading>();
			new GameObject("Main").AddComponent<Onstart>();
			break;
		case "List":
			// This PindahScene gets no tujuanScene.
			new GameObject("Level1").AddComponent<PindahScene>();
			new GameObject("Main").AddComponent<Onstart>();
			break;
		case "gameplay":
			new GameObject("Main").AddComponent<Onstart>();
			// Timer is a UI object. GameOver is hidden and shared with the countdown, the trap and
			// the pause, as is the BGM.
			GameObject player = new GameObject("Player"), music = new GameObject("BGM"), timer = new GameObject("Timer", true), nav = new GameObject("Nav");
			GameObject over = Hidden("GameOver"), trap = new GameObject("Trap"), finish = new GameObject("Finish");
			// Only Player carries this tag. Wall keeps "Untagged", and the tests use it as a
			// collider that is not the player.
			player.tag = "Player";
			player.AddComponent<Collider2D>();
			player.AddComponent<Animator>();
			playerController controller = player.AddComponent<playerController>();
			controller.speed = 2;
			controller.runSpeed = 4;
			controller.smoothMove = 5;
			stamina bar = new GameObject("Stamina").AddComponent<stamina>();
			bar.fgImage = new Texture2D();
			// The bar starts full, at 20 of 20.
			bar.maxstamina = bar.curstamina = 20;
			music.AddComponent<AudioSource>();
			timer.AddComponent<Text>();
			timer.AddComponent<AudioSource>();
			timerCountDown countDown = timer.AddComponent<timerCountDown>();
			countDown.timer1 = 30;
			countDown.gameOver = over;
			countDown.BGM = music;
			trap.AddComponent<Collider2D>();
			trapControler trapped = trap.AddComponent<trapControler>();
			trapped.gameOverObj = over;
			trapped.BGM = music;
			trapped.timer = timer;
			finish.AddComponent<Collider2D>();
			onFinish end = finish.AddComponent<onFinish>();
			end.finishObj = Hidden("FinishPanel");
			end.nextLevel = "List";
			end.timer = 10;
			pauseMode pause = new GameObject("Pause").AddComponent<pauseMode>();
			pause.pauseObj = Hidden("PausePanel");
			pause.gameOverObj = over;
			pause.gameBGM = music;
			over.AddComponent<gameOver>().nav = nav;
			over.AddComponent<tryAgain>();
			over.AddComponent<onQuit>();
			new GameObject("Wall").AddComponent<Collider2D>();
			break;
		case "credits":
			new GameObject("Credits").AddComponent<pindahscenecredits>();
			break;
		}
	}
}
