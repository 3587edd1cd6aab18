// The host's part (what the Unity scenes and NGUI's touch input would do): lays out one scene with each script of src/,
// then each argument lets that many seconds pass, or taps the active object of that name.
using System;
using System.Linq;
using UnityEngine;
using Soomla.Store.Example;

public static class Host {
	public static void Main(string[] args) {
		Application.quitting += () => Console.WriteLine("The game quits.");
		Lay();
		Time.Pass(0);
		foreach (var arg in args) {
			if (float.TryParse(arg, out var seconds)) Time.Pass(seconds);
			else if (Tap(arg)) Time.Pass(0);
			else Console.WriteLine("No " + arg + " to tap.");
			Console.WriteLine(Time.time + " s, level " + Application.loadedLevelName + ", time scale " + Time.timeScale
				+ ", sound paused " + AudioListener.pause + ", mute sprite " + GameObject.Find("btn_mute").GetComponent<UISprite>().spriteName
				+ ", active: " + string.Join(", ", GameObject.scene.Where(go => go.activeSelf).Select(go => go.name)));
		}
	}

	public static void Lay() {
		Add<btn_mute>("btn_mute").gameObject.AddComponent<UISprite>();
		var pause = Add<btn_pause>("btn_pause");
		pause.parent = new GameObject("UI Root");
		pause.child = new GameObject("Pause");
		pause.child.SetActive(false);
		pause.aragon = Add<Aragon>("Aragon");
		var enemy = new GameObject("enemy");
		enemy.SetActive(false);
		Add<Spawner>("Spawner").enemies = new[] { enemy };
		Add<barrel>("barrel");
		Add<btn_purch_no_ads>("btn_purch_no_ads");
		Add<btn_purch_restore>("btn_purch_restore");
		Add<btn_play>("btn_play");
		Add<btn_home>("btn_home");
		Add<btn_load_tut>("btn_load_tut");
		Add<btn_score>("btn_score");
		Add<btn_exit>("btn_exit");
	}

	// Unity sends OnMouseDown for a click on a collider (the barrel); NGUI sends OnClick to its buttons.
	public static bool Tap(string name) {
		var go = GameObject.Find(name);
		go?.SendMessage("OnMouseDown");
		go?.SendMessage("OnClick");
		return go != null;
	}

	static T Add<T>(string name) where T : MonoBehaviour, new() { return new GameObject(name).AddComponent<T>(); }
}
