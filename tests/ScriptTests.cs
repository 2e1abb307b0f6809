/*
 * Drives the scripts through the stub engine: each test builds objects, runs Engine.Frame or sends
 * visibility messages, then checks positions, pools, timers and speeds. The stub scene is static,
 * so objects from earlier tests stay live; the helpers reuse the one spawner and reset its state,
 * and assertions look only at objects the test made.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The scene and the instance fields are static: the tests stay in one class.
public class ScriptTests {

	/// <summary>
	/// xUnit makes a new instance per test, so this runs before each one; gameOver is cleared
	/// because GameOverPausesSceneryAndVehicles leaves it true in the shared scene.
	/// </summary>
	public ScriptTests() {
		if (GameState.instance == null)
			new GameObject().AddComponent<GameState>();
		GameState.instance.gameOver = false;
	}

	static VehicleMovement Vehicle(float speed) {
		var vehicle = new GameObject().AddComponent<VehicleMovement>();
		vehicle.active = true;
		vehicle.speed = speed;
		vehicle.directionX = 1;
		return vehicle;
	}

	static ScenerySpawner Spawner(params GameObject[] pool) {
		// Reuses the existing spawner, since a second one would also update every frame; its lists
		// and timers are then reset so earlier tests' pieces don't count.
		var spawner = ScenerySpawner.instance ?? new GameObject().AddComponent<ScenerySpawner>();
		spawner.scenerySpawners = new List<Transform> { spawner.transform };
		spawner.transform.position = new Vector3(9, 3, 0);
		spawner.sceneryAvailable = new List<GameObject>(pool);
		spawner.sceneryUnavailable = new List<GameObject>();
		spawner.timeToSpawn = 0;
		spawner.minTimeToSpawn = spawner.maxTimeToSpawn = 0.25f;
		return spawner;
	}

	[Fact]
	public void ListenerFollowsPlayer() {
		var listener = new GameObject().AddComponent<ListenerPosition>();
		listener.player = new GameObject().transform;
		listener.player.position = new Vector3(4, 2, 1);
		Engine.Frame(0.5f);
		Assert.Equal(listener.player.position, listener.transform.position);
	}

	[Fact]
	public void ScenerySpawnsFromPoolAndReturnsToIt() {
		var piece = new GameObject();
		piece.SetActive(false);
		var spawner = Spawner(piece);
		Engine.Frame(0.5f);
		Assert.Empty(spawner.sceneryAvailable);
		Assert.Equal(new[] { piece }, spawner.sceneryUnavailable);
		Assert.True(piece.activeSelf);
		Assert.Equal(new Vector3(9, 3, 0), piece.transform.position);
		Assert.Equal(0.25f, spawner.timeToSpawn);

		ScenerySpawner.instance.ResetAvailable(piece);
		Assert.False(piece.activeSelf);
		Assert.Equal(new[] { piece }, spawner.sceneryAvailable);
		Assert.Empty(spawner.sceneryUnavailable);
	}

	[Fact]
	public void EmptyPoolSpawnsNothingButResetsTheTimer() {
		var spawner = Spawner();
		Engine.Frame(0.5f);
		Assert.Equal(0.25f, spawner.timeToSpawn);
	}

	[Fact]
	public void OnlyActiveVehiclesMove() {
		VehicleMovement moving = Vehicle(2), inactive = Vehicle(2);
		inactive.active = false;
		Engine.Frame(0.5f);
		// Called directly too, so the test expects MoveVehicle itself to leave an inactive vehicle
		// in place.
		inactive.MoveVehicle();
		// Speed 2 over one 0.5 s frame is expected to move the vehicle 1 unit along x.
		Assert.Equal(new Vector3(1, 0, 0), moving.transform.position);
		Assert.Equal(default, inactive.transform.position);
	}

	[Fact]
	public void GameOverPausesSceneryAndVehicles() {
		var spawner = Spawner();
		var vehicle = Vehicle(2);
		GameState.instance.gameOver = true;
		Engine.Frame(0.5f);
		Assert.Equal(0, spawner.timeToSpawn);
		Assert.Equal(default, vehicle.transform.position);
	}

	[Fact]
	public void VehicleResetsOffScreenOnlyAfterBeingSeen() {
		if (PatternSpawner.instance == null)
			new GameObject().AddComponent<PatternSpawner>().resetPos = new GameObject().transform;
		PatternSpawner.instance.resetPos.position = new Vector3(-7, 1, 0);
		var vehicle = Vehicle(2);
		vehicle.DestroyCars();
		// An invisible message before any visible one must not reset the vehicle.
		vehicle.gameObject.SendMessage("OnBecameInvisible");
		Assert.True(vehicle.active);
		vehicle.gameObject.SendMessage("OnBecameVisible");
		vehicle.gameObject.SendMessage("OnBecameInvisible");
		Assert.Equal(new Vector3(-7, 1, 0), vehicle.transform.position);
		Assert.False(vehicle.active || vehicle.canReset);
		Assert.Null(vehicle.GetComponent<iTween>());
	}

	[Fact]
	public void VehiclesSpeedAwayWhenTheBossDies() {
		VehicleMovement forward = Vehicle(10), stopped = Vehicle(0);
		forward.DestroyCars();
		stopped.DestroyCars();
		Engine.Frame(1.5f);
		// 55 is midway from 10 to 100 after 1.5 s, so under the stub's linear tween the ramp is
		// expected to last 3 s; the stopped vehicle ramps to -100 instead.
		Assert.Equal(55, forward.speed);
		Engine.Frame(1.5f);
		Assert.Equal(100, forward.speed);
		Assert.Equal(-100, stopped.speed);
	}
}
