/*
 * Holds the shared gameOver flag; instance looks up the scene's GameState and caches it.
 */
using UnityEngine;

public class GameState : MonoBehaviour {

	private static GameState _instance;

	public bool gameOver;

	public static GameState instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<GameState>();
			}
			
			return _instance;
		}
	}

}
