// The start does the engine's part: builds a scene, runs frames, plays the renderer's and the boss-kill
// script's calls, and prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;

// Builds a scene with a GameState, a PatternSpawner whose reset point is (-8, 0, 0), a listener
// tied to a player at (3, 2, 0), one active car moving along x at speed 2, and a scenery spawner
// with four pooled objects. Six 0.5 s frames then move the car and let scenery spawn, which is
// printed and handed back to the pool. Last, DestroyCars starts the speed ramp, one more frame
// advances it, and the visibility messages reset the car.
new GameObject().AddComponent<GameState>();
var resetPos = new GameObject().transform;
resetPos.position = new Vector3(-8, 0, 0);
new GameObject().AddComponent<PatternSpawner>().resetPos = resetPos;
var listener = new GameObject().AddComponent<ListenerPosition>();
listener.player = new GameObject().transform;
listener.player.position = new Vector3(3, 2, 0);

var car = new GameObject();
var vehicle = car.AddComponent<Vehicle>();
var movement = vehicle.movementScript = car.AddComponent<VehicleMovement>();
movement.active = true;
movement.speed = 2;
movement.directionX = 1;
new GameObject().AddComponent<Lane>().lane = 1;
new GameObject().AddComponent<VehiclePattern>().vehiclesInPattern = new[] { car };

var spawner = new GameObject().AddComponent<ScenerySpawner>();
spawner.scenerySpawners.Add(spawner.transform);
spawner.transform.position = new Vector3(12, 5, 0);
for (int i = 0; i < 4; i++)
	spawner.sceneryAvailable.Add(new GameObject());
spawner.maxTimeToSpawn = 1;

for (int frame = 0; frame < 6; frame++)
	Engine.Frame(0.5f);
var spawned = spawner.sceneryUnavailable.ToList();
Console.WriteLine($"vehicle: {car.transform.position}\nlistener: {listener.transform.position}");
Console.WriteLine($"scenery spawned: {spawned.Count} at {string.Join(" ", spawned.Select(p => p.transform.position))}");
spawned.ForEach(ScenerySpawner.instance.ResetAvailable);
Console.WriteLine($"scenery returned: pool {spawner.sceneryAvailable.Count}, still active {spawned.Count(p => p.activeSelf)}");

vehicle.movementScript.DestroyCars();
Engine.Frame(0.5f);
Console.WriteLine($"speed 0.5 s into the ramp: {movement.speed}");
// Visible must come before invisible: the tests show that OnBecameInvisible on its own leaves the
// vehicle active and unreset.
car.SendMessage("OnBecameVisible");
car.SendMessage("OnBecameInvisible");
Console.WriteLine($"reset: {car.transform.position}, active {movement.active}, tween left {movement.GetComponent<iTween>() != null}");
