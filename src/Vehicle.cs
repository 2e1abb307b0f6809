/*
 * Unity component that only holds a reference to a VehicleMovement script.
 */
using UnityEngine;

public class Vehicle : MonoBehaviour {

	public VehicleMovement movementScript;

}
