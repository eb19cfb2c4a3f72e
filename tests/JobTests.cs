// One short test a job of the game, each through the example's scenes and typed lines. The engine's
// stand-in is static, so these run one at a time, in this one class.
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests {
	/// <summary>
	/// Boot resets the static engine, then each line goes through Do as if typed.
	/// </summary>
	static void Play(string scene, params string[] lines) {
		Program.Boot(scene);
		foreach (string line in lines) {
			Program.Do(line);
		}
	}

	/// <summary>
	/// A name the scene lacks makes Find return null, and this throws.
	/// </summary>
	static T Get<T>(string name) {
		return Program.Find(name).GetComponent<T>();
	}

	[Fact]
	public void EscapeShowsTheDialogAndKeluarQuits() {
		Play("menu", "key Escape");
		Assert.True(Program.Find("Dialog").activeSelf);
		Assert.False(Engine.quit);
		// The click calls Keluar on the first script on Main that has it with no parameters.
		Program.Do("click Main Keluar");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MenuAsksForFullscreen800By480() {
		Play("menu");
		// Boot set 1280x720 windowed, so these values come from the menu's scripts in its first
		// frame.
		Assert.Equal((800, 480, true), (Screen.width, Screen.height, Screen.fullScreen));
	}

	[Fact]
	public void SceneButtonLogsAndLoadsAfterItsTimer() {
		StringWriter log = new StringWriter();
		// Console output is captured so the load lines and Debug.Log lines can be compared.
		System.Console.SetOut(log);
		Play("menu", "click Play pindah", "frames 5");
		// After the click's own frame and five more, only the boot's load and the "test" line are
		// logged. Six more frames bring the load of "loading", index 1.
		Assert.Equal("load menu\ntest\n", log.ToString());
		Program.Do("frames 6");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SlideMenuStartsShiftedDownAndTogglesIsHidden() {
		Play("menu");
		Animator panel = Get<Animator>("Panel");
		// The 300 matches the height that Build gives Panel's rect.
		Assert.Equal(-300, ((RectTransform)panel.transform).anchoredPosition.y);
		Program.Do("click SlideMenu ToggleMenu");
		Assert.True(panel.enabled && panel.GetBool("IsHidden"));
		Program.Do("click SlideMenu ToggleMenu");
		Assert.False(panel.GetBool("IsHidden"));
	}

	[Fact]
	public void GameOverHidesNavAndSetsIsQuit() {
		Play("gameplay", "show GameOver");
		Assert.False(Program.Find("Nav").activeSelf);
		Assert.True(Get<gameOver>("GameOver").isQuit);
	}

	[Fact]
	public void LoadingScreenLoadsListAfterThreeSeconds() {
		// Boot's frame plus 140 makes 141 frames of 0.02 s, which is 2.82 s, still in loading.
		// Twelve more reach 3.06 s, and List, index 2, is loaded.
		Play("loading", "frames 140");
		Assert.Equal(1, Application.loadedLevel);
		Program.Do("frames 12");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MusicSettingIsSavedAndReadAtStart() {
		Play("menu", "show MusicOff");
		Assert.Equal(0, PlayerPrefs.GetInt("globalMusic"));
		Assert.True(Get<AudioSource>("BGM").mute && Get<AudioSource>("ButtonMenu").mute);
		Assert.False(Get<AudioSource>("BGM").playOnAwake);
		// LoadLevel only sets Engine.next. The first frame ends with the rebuild, and the second
		// starts the new objects. PlayerPrefs survive because only Boot clears them.
		Application.LoadLevel("menu");
		Program.Do("frames 2");
		Assert.True(Get<AudioSource>("BGM").mute);
		Program.Do("show MusicOn");
		Assert.Equal(1, PlayerPrefs.GetInt("globalMusic"));
		Assert.False(Get<AudioSource>("BGM").mute || Get<AudioSource>("ButtonMenu").mute);
		Application.LoadLevel("menu");
		Program.Do("frames 2");
		Assert.True(Get<AudioSource>("BGM").playOnAwake && !Get<AudioSource>("BGM").mute);
	}

	[Fact]
	public void PlayerAtFinishShowsItAndLoadsNextLevelAfterTimerFrames() {
		// Wall is not the player, so the panel stays hidden.
		Play("gameplay", "enter Finish Wall");
		Assert.False(Program.Find("FinishPanel").activeSelf);
		Program.Do("enter Finish");
		Assert.True(Program.Find("FinishPanel").activeSelf);
		// With timeScale 0 every deltaTime is 0. Even so, the load of List comes after the enter's
		// own frame and ten more.
		Assert.Equal(0, Time.timeScale);
		Program.Do("frames 9");
		Assert.Equal(3, Application.loadedLevel);
		Program.Do("frames 1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void OnQuitLoadsMenu() {
		Play("gameplay", "show GameOver", "click GameOver OnQuitOn");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EscapePausesAndResumesButNotAfterGameOver() {
		Play("gameplay", "key Escape");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Get<AudioSource>("BGM").mute && Program.Find("PausePanel").activeSelf);
		Program.Do("key Escape");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Get<AudioSource>("BGM").mute || Program.Find("PausePanel").activeSelf);
		Program.Do("show GameOver");
		// Once GameOver is shown, Escape no longer pauses.
		Program.Do("key Escape");
		Assert.False(Get<pauseMode>("Pause").isPause);
	}

	[Fact]
	public void CreditsKembaliLoadsMenu() {
		Play("credits", "click Credits Kembali");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ArrowsEaseTheEdgeMoveAndFaceThePlayer() {
		// The two clicks run a frame each before the twenty frames.
		Play("gameplay", "click Player moveHorizontal 0", "click Player moveHorizontal -1", "frames 20");
		Transform player = Program.Find("Player").transform;
		Animator anim = Get<Animator>("Player");
		Assert.True(player.position.x < -0.5f && player.localScale.x == -1);
		Assert.InRange((float)anim.parameters["SpeedHori"], 1, 1.1f);
		Program.Do("click Player stopHorizontal -1");
		Program.Do("frames 12");
		Assert.Equal(0f, anim.parameters["SpeedHori"]);
		Program.Do("click Player moveVertical -1");
		Assert.Equal(-1, player.localScale.y);
	}

	[Fact]
	public void JumpAndRunButtonSetRunSpeed() {
		Play("gameplay", "down Jump");
		playerController controller = Get<playerController>("Player");
		// The one frame of "down Jump" sets runSpeed 4, and "up Jump" restores speed 2, both as
		// set in Build.
		Assert.Equal(4, controller.speed);
		Program.Do("up Jump");
		Assert.Equal(2, controller.speed);
		Program.Do("click Player Runing");
		Assert.Equal(4, controller.speed);
		Program.Do("click Player Walking");
		Assert.Equal(2, controller.speed);
	}

	[Fact]
	public void StaminaDrainsDrawsWhatIsLeftAndIsDestroyedBelowZero() {
		Play("gameplay", "frames 499");
		stamina bar = Get<stamina>("Stamina");
		// Boot's frame and 499 more make 500 frames, which is 10 s. The bar drops from 20 to about
		// 10, near one per second.
		Assert.InRange(bar.curstamina, 9.9f, 10.1f);
		Assert.InRange(GUI.drawn[0].width, 315, 325);
		// 25 is above the maximum of 20, yet one frame later it is already below 20.
		bar.curstamina = 25;
		Program.Do("frames 1");
		Assert.True(bar.curstamina < 20);
		Program.Do("frames 1000");
		Assert.Null(Program.Find("Stamina"));
	}

	[Fact]
	public void CountdownShowsTimeThenEndsTheGameOnce() {
		Play("gameplay", "frames 9");
		// Boot's frame and nine more make ten frames of 0.02 s, so 30 becomes 29.8.
		Assert.Equal("29.8", Get<Text>("Timer").text);
		Program.Do("frames 1500");
		Assert.True(Program.Find("GameOver").activeSelf && Get<AudioSource>("BGM").mute && Get<AudioSource>("Timer").isPlaying);
		Assert.Equal(0, Time.timeScale);
		// Cleared by hand: if it stays false over five frames, the end of the game is not run
		// again.
		Get<AudioSource>("Timer").isPlaying = false;
		Program.Do("frames 5");
		Assert.False(Get<AudioSource>("Timer").isPlaying);
	}

	[Fact]
	public void TrapEndsTheGameForThePlayerOnly() {
		Play("gameplay", "enter Trap Wall");
		Assert.False(Program.Find("GameOver").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Program.Do("enter Trap");
		Assert.True(Program.Find("GameOver").activeSelf && Get<AudioSource>("BGM").mute && Get<AudioSource>("Timer").isPlaying);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TryAgainReloadsTheLevelAndOnstartRestoresTime() {
		Play("gameplay", "enter Trap", "click GameOver tryAgainOn", "frames 1");
		// Engine.Load leaves Time.timeScale alone, so the 1 here after the trap's 0 comes from the
		// rebuilt scene's scripts. GameOver is hidden because Build makes it so.
		Assert.Equal(3, Application.loadedLevel);
		Assert.False(Program.Find("GameOver").activeSelf);
		Assert.Equal(1, Time.timeScale);
	}
}
