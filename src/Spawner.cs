using UnityEngine;

/// <summary>
/// Spawns a random prefab from enemies at this object's position, first after spawnDelay seconds,
/// then every spawnTime seconds.
/// </summary>
public class Spawner : MonoBehaviour {

	// Array for enemy prefab(s)
	public GameObject[] enemies;
	// How often to instantiate a new enemy
	public float spawnTime = 5f;
	// How long to wait until first enemy spawns
	public float spawnDelay = 3f;

	// Use this for initialization
	void Start () {
	
		// Call the "Spawn" function on a repeating cycle
		InvokeRepeating("Spawn", spawnDelay, spawnTime);
	}

	// Spawn an enemy
	void Spawn(){
		
		// Randomly select an enemy from the array
		int selector = Random.Range (0, enemies.Length);
		
		// Instantiate that randomly selected enemy
		Instantiate(enemies[selector], transform.position, transform.rotation);
	}
}
