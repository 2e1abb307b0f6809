/*
 * Holds references to the vehicle objects that make up one pattern.
 */
using UnityEngine;

public class VehiclePattern : MonoBehaviour
{
    public GameObject[] vehiclesInPattern;

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
}
