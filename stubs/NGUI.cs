// Stand-in for NGUI (not here): the sprite widget and the two NGUITools calls that src/ makes.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName;
}

public static class NGUITools {
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		var child = (GameObject)Object.Instantiate(prefab, prefab.transform.position, prefab.transform.rotation);
		child.transform.parent = parent.transform;
		return child;
	}
	public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}
