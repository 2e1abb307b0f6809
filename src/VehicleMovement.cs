/*
 * Moves a vehicle each frame along its direction, scaled by speed and frame time, while it is
 * active and the game is not over. Becoming visible arms canReset. Leaving the screen after that
 * sends the vehicle to the spawner's reset position, removes any running iTween and deactivates
 * it. DestroyCars ramps speed over three seconds through an iTween value tween that calls
 * TweenSpeed.
 */
using UnityEngine;

public class VehicleMovement : MonoBehaviour 
{
    public float speed;
    public float directionX;
    public float directionY;
    public bool canReset;
    public bool active;
    
    // physical movement

	private void Update () 
	{
        if (!GameState.instance.gameOver && active)
        {
            MoveVehicle();
        }
	}

    // reset vehicles when they go off the screen

    private void OnBecameInvisible()
    {
        if(canReset)
        {
            if(PatternSpawner.instance != null)
            {
                transform.position = PatternSpawner.instance.resetPos.position;
            }
            
            if (GetComponent<iTween>() != null)
            {
                Destroy(GetComponent<iTween>());
            }

            active = false;
            // Cleared so a later invisible event does nothing until the vehicle has been seen
            // again.
            canReset = false;
        }
    }

    private void OnBecameVisible()
    {
        canReset = true;
    }

    // moves the vehicle

    public void MoveVehicle()
    {
        if (active)
        {
            // With direction (1, 0), speed 5 and a 0.02 s frame, x grows by 0.1.
            this.transform.position = new Vector2(this.transform.position.x + directionX * (Time.deltaTime * speed), this.transform.position.y + directionY * (Time.deltaTime * speed));   
        }
    }

    // animates the vehicles speed when we kill the boss

    public void DestroyCars()
    {
        var startSpeed = speed;

        // A speed of zero takes the else branch and ramps toward -100.
        if (speed > 0)
        {
            iTween.ValueTo(gameObject, iTween.Hash("from", startSpeed, "to", 100f, "time", 3f, "onupdate", "TweenSpeed"));
        }

        else
        {
            iTween.ValueTo(gameObject, iTween.Hash("from", startSpeed, "to", -100f, "time", 3f, "onupdate", "TweenSpeed"));
        }
    }

    // used for destruction tween

    public void TweenSpeed(float newSpeed)
    {
        speed = newSpeed;
    }

}
