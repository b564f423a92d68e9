/*
 * Moves an enemy toward random integer points inside set bounds, picking a new point once its
 * rounded position matches the current one. Speed grows linearly from minSpeed to maxSpeed over
 * secondsToMaxSpeed seconds after level load.
 */
using UnityEngine;

public class Movement_Enemy01 : MonoBehaviour
{
    public System.Random rnd = new System.Random();

    public int minX, maxX, minY, maxY;
    public float minSpeed, maxSpeed, secondsToMaxSpeed;

    private float speed;
    private Vector2Int targetPosition;
    private Vector2Int currentPosition;

    void Start()
    {
        targetPosition = GetRandomPosition();
    }

    void FixedUpdate()
    {
        currentPosition = Vector2Int.RoundToInt(transform.position);

        // not on target
        if (currentPosition != targetPosition)
        {
            // compute current speed
            speed = Mathf.Lerp(minSpeed, maxSpeed, GetDifficultyPercentage());

            // move it towards target position
            transform.position = Vector2.MoveTowards(transform.position, targetPosition, speed * Time.deltaTime);
        }
        else
        {
            // target position reached
            targetPosition = GetRandomPosition();
        }
        
    }

    Vector2Int GetRandomPosition()
    {
        // Integer Range excludes its upper bound, so with minX 0 and maxX 3 the x target is 0, 1
        // or 2.
        int xTarget = UnityEngine.Random.Range(minX, maxX);
        int yTarget = UnityEngine.Random.Range(minY, maxY);

        return new Vector2Int(xTarget, yTarget); 
    }

    float GetDifficultyPercentage()
    {
        // With secondsToMaxSpeed 10, at 5 seconds this gives 0.5 and stays 1 after 10.
        return Mathf.Clamp01(Time.timeSinceLevelLoad / secondsToMaxSpeed);
    }
}
