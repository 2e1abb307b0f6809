/*
 * Exposes the scene's PatternSpawner and its resetPos point, looked up by type and cached once
 * found.
 */
using UnityEngine;

public class PatternSpawner : MonoBehaviour {

	private static PatternSpawner _instance;

	public Transform resetPos;

	public static PatternSpawner instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<PatternSpawner>();
			}
			
			return _instance;
		}
	}

}
