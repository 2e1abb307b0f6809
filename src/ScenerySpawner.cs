/*
 * Spawns pooled scenery at random spawn points on a random timer until the game is over. Each
 * spawned object moves from the available list to the unavailable list, and ResetAvailable hides
 * an object and moves it back so it can be reused.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScenerySpawner : MonoBehaviour {

	private static ScenerySpawner _instance;

	public List<Transform> scenerySpawners = new List<Transform>();
	public List<GameObject> sceneryAvailable = new List<GameObject>();
	public List<GameObject> sceneryUnavailable = new List<GameObject>();

	public float timeToSpawn;
	public float minTimeToSpawn;
	public float maxTimeToSpawn;

	/// <summary>
	/// Finds the scene's ScenerySpawner on first access and caches it.
	/// </summary>
	public static ScenerySpawner instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<ScenerySpawner>();
			}
			
			return _instance;
		}
	}

	void Update() {

		if(!GameState.instance.gameOver)
			SpawnNewScenery();
	}

	public void SpawnNewScenery() {
		
		timeToSpawn -= Time.deltaTime;
		
		if(timeToSpawn < 0) {
			
			int i = Random.Range(0, sceneryAvailable.Count);
			
			// An empty pool has nothing to spawn.
			if(sceneryAvailable.Count > 0) {
				
				sceneryAvailable[i].transform.position = scenerySpawners[Random.Range(0, scenerySpawners.Count)].position;
				sceneryAvailable[i].gameObject.SetActive(true);
				
				sceneryUnavailable.Add(sceneryAvailable[i]);
				sceneryAvailable.RemoveAt(i);
				
			}
			
			// The timer resets even when the pool was empty, so retries wait a full interval.
			timeToSpawn = Random.Range(minTimeToSpawn, maxTimeToSpawn);
		}
	}

	public void ResetAvailable(GameObject sceneryToAddBackToCycle) {
		
		sceneryToAddBackToCycle.SetActive(false);
		
		sceneryAvailable.Add(sceneryToAddBackToCycle);
		sceneryUnavailable.Remove(sceneryToAddBackToCycle);
		
	}

}
