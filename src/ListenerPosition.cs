/*
 * Copies the player Transform's position onto this object every frame, not its rotation.
 */
using UnityEngine;

public class ListenerPosition : MonoBehaviour {

	public Transform player;

	void Start() {

	}

	void Update() {

		transform.position = player.position;
		
	}

}
