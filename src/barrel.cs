/*
 * Makes a clickable barrel that can be opened once and drops a random number of "arrow" prefabs at
 * random positions. If it is not opened within five seconds of Start, the TimeOut coroutine
 * destroys it.
 */
using UnityEngine;
using System.Collections;

public class barrel : MonoBehaviour {
	public GameManager gameMGR;
	/// <summary>
	/// Counts clicks so that only the first click opens the barrel.
	/// </summary>
	int toggle = 0;

	// Use this for initialization
	void Start () {
	
		StartCoroutine (TimeOut ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown () {
			if (toggle < 1)
			{
			Debug.Log ("clicked");
			toggle +=1;
			PickedUp ();
			}

	}

	void PickedUp () {
		// The integer form of Random.Range excludes its upper bound, so RNG falls between 1 and
		// 14.
		int RNG = Random.Range (1,15);

		// Values 1 to 9 drop one arrow, 12 to 14 drop two, and 10 drops three. A value of 11 drops
		// nothing and leaves the barrel in place until TimeOut removes it.
		if (RNG < 10) {
			// The x position is drawn from -176 to 562 and the y position from -170 to 49.
			var arrowPos = new Vector2(Random.Range(-176f, 562f), Random.Range(49f, -170f));
			Instantiate (Resources.Load("arrow"), arrowPos, Quaternion.Euler(0,180,0));

			Destroy (this.gameObject);
		}
		if (RNG > 11) {
			var arrowPos = new Vector2(Random.Range(-176f, 562f), Random.Range(49f, -170f));
			Instantiate (Resources.Load("arrow"), arrowPos, Quaternion.Euler(0,180,0));
			arrowPos = new Vector2(Random.Range(-176f, 562f), Random.Range(49f, -170f));
			Instantiate (Resources.Load("arrow"), arrowPos, Quaternion.Euler(0,180,0));
			Destroy (this.gameObject);
		}
		if (RNG == 10) {
			var arrowPos = new Vector2(Random.Range(-176f, 562f), Random.Range(49f, -170f));
			Instantiate (Resources.Load("arrow"), arrowPos, Quaternion.Euler(0,180,0));
			var arrowPos2 = new Vector2(Random.Range(-176f, 562f), Random.Range(49f, -170f));
			Instantiate (Resources.Load("arrow"), arrowPos2, Quaternion.Euler(0,180,0));
			Destroy (this.gameObject);

			var arrowPos3 = new Vector2(Random.Range(-176f, 562f), Random.Range(49f, -170f));
			Instantiate (Resources.Load("arrow"), arrowPos3, Quaternion.Euler(0,180,0));
			Destroy (this.gameObject);
				}
	}

	/// <summary>
	/// Destroys the barrel after five seconds, whether or not it has been clicked.
	/// </summary>
	IEnumerator TimeOut () {
		yield return new WaitForSeconds (5);
		Destroy (this.gameObject);
	}
}
