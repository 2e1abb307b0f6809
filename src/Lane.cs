/*
 * Unity component storing one integer lane value; its lifecycle methods are empty.
 */
using UnityEngine;

public class Lane : MonoBehaviour {

	public int lane;

	void Start() {

	}

	void Update() {
		
	}

}
