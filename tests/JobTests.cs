/*
 * Drives the game's scripts through the host's scene and clock, then checks what taps and elapsed
 * time do to the loaded level, time scale, sound, enemies, the barrel and the store log. The
 * constructor resets the shared static state and lays the scene again through Host.Lay, so each
 * test sees the same objects. Time.Pass(0) runs Start and Update once before taps or checks that
 * depend on them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so every test lays a fresh scene, as the start does.
public class JobTests {
	public JobTests() {
		GameObject.scene.Clear();
		Time.time = 0;
		Time.timeScale = 1;
		Application.loadedLevelName = null;
		// PlayerPrefs survives between tests, so the play count is set back to zero here so that
		// play leads to the tutorial first.
		PlayerPrefs.SetInt("playcount", 0);
		Host.Lay();
	}

	static GameObject[] Active(string name) { return GameObject.scene.Where(go => go.activeSelf && go.name == name).ToArray(); }

	[Fact]
	public void PlayGoesToTheTutorialUntilThereIsARecordedPlay() {
		Host.Tap("btn_play");
		Assert.Equal("Tut", Application.loadedLevelName);
		PlayerPrefs.SetInt("playcount", 1);
		Host.Tap("btn_play");
		Assert.Equal("2", Application.loadedLevelName);
	}

	[Fact]
	public void SceneButtonsLoadTheirScenesAndExitQuits() {
		foreach (var (button, level) in new[] { ("btn_home", "Title"), ("btn_load_tut", "Tut"), ("btn_score", "Score") }) {
			Host.Tap(button);
			Assert.Equal(level, Application.loadedLevelName);
		}
		bool quit = false;
		Application.quitting += () => quit = true;
		Host.Tap("btn_exit");
		Assert.True(quit);
	}

	[Fact]
	public void MuteForcesSoundOnForANewPlayerThenEachTapFlipsIt() {
		// The constructor does not reset mute, so this test sets it itself, because another test
		// may have left it changed.
		PlayerPrefs.SetInt("mute", 0);
		var sprite = GameObject.Find("btn_mute").GetComponent<UISprite>();
		foreach (var (name, paused) in new[] { ("Buttons_Sound", false), ("Buttons_Mute", true), ("Buttons_Sound", false) }) {
			// Runs Start on the first round and Update on each round before the sprite and pause
			// flag are read.
			Time.Pass(0);
			Assert.Equal(name, sprite.spriteName);
			Assert.Equal(paused, AudioListener.pause);
			Host.Tap("btn_mute");
		}
	}

	[Fact]
	public void PauseStopsTimeUntilTheSecondTapAndIsRefusedWhileAragonIsInRange() {
		Time.Pass(0);
		Host.Tap("btn_pause");
		var overlay = GameObject.Find("Pause(Clone)");
		Assert.Same(GameObject.Find("UI Root").transform, overlay.transform.parent);
		Assert.Equal(0, Time.timeScale);
		// With timeScale 0, the end time is time plus 10 times 0, so only timers already due can
		// fire and no enemy appears.
		Time.Pass(10);
		Assert.Empty(Active("enemy(Clone)"));
		Host.Tap("btn_pause");
		Assert.False(overlay.activeSelf);
		Assert.Equal(1, Time.timeScale);
		GameObject.Find("Aragon").GetComponent<Aragon>().inRange = true;
		Host.Tap("btn_pause");
		// Find skips inactive objects, and the first overlay is now inactive, so null shows that
		// no new overlay was made.
		Assert.Null(GameObject.Find("Pause(Clone)"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SpawnerSpawnsAfterTheDelayThenEverySpawnTime() {
		GameObject.Find("Spawner").transform.position = new Vector2(7, 9);
		Time.Pass(0);
		// Clock trace: 2.9 s gives none, 3.0 s the first spawn, 7.9 s still one, 8.0 s the second,
		// and 18.0 s adds spawns at 13 and 18 for four.
		foreach (var (seconds, count) in new[] { (2.9f, 0), (0.1f, 1), (4.9f, 1), (0.1f, 2), (10f, 4) }) {
			Time.Pass(seconds);
			Assert.Equal(count, Active("enemy(Clone)").Length);
		}
		Assert.All(Active("enemy(Clone)"), enemy => Assert.Equal(new Vector2(7, 9), enemy.transform.position));
	}

	[Fact]
	public void BarrelDropsArrowsInThePlayAreaOrStaysAndTimesOut() {
		// The barrel's outcome is random, so 40 fresh scenes are tried, and timers of cleared
		// objects are dropped when Pass runs.
		for (int i = 0; i < 40; i++) {
			GameObject.scene.Clear();
			Host.Lay();
			Time.Pass(0);
			Host.Tap("barrel");
			var arrows = Active("arrow(Clone)");
			Assert.InRange(arrows.Length, 0, 3);
			Assert.Equal(arrows.Length == 0, GameObject.Find("barrel") != null);
			foreach (var arrow in arrows) {
				Assert.InRange(arrow.transform.position.x, -176f, 562f);
				Assert.InRange(arrow.transform.position.y, -170f, 49f);
			}
		}
		GameObject.scene.Clear();
		Host.Lay();
		// The clock is still 0 because the loop passed no time, so the barrel lasts to 4.9 s and
		// is gone by 5.0 s.
		Time.Pass(4.9f);
		Assert.NotNull(GameObject.Find("barrel"));
		Time.Pass(0.1f);
		Assert.Null(GameObject.Find("barrel"));
	}

	[Fact]
	public void StoreButtonsLogTheStoresUnpaidAnswer() {
		var log = new StringWriter();
		// Debug.Log writes to Console in the stub, so redirecting Console lets the lines be read
		// back in order.
		System.Console.SetOut(log);
		Host.Tap("btn_purch_no_ads");
		Host.Tap("btn_purch_restore");
		var lines = log.ToString().Split('\n');
		Assert.Equal("attempt to purchase", lines[0].Trim());
		Assert.StartsWith("SOOMLA/UNITY", lines[1]);
		Assert.Contains("no_ads_item_id", lines[1]);
		Assert.StartsWith("SOOMLA/UNITY", lines[2]);
	}
}
