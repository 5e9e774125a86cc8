/*
 * Moves the object around waypoints in a loop at moveSpeed units per second, starting on
 * waypoints[Index] and heading to each point in turn.
 */
using UnityEngine;

public class Fantasmin : MonoBehaviour
{
    [SerializeField] private Transform[] waypoints;
    [SerializeField] private int Index;
    [SerializeField] private float moveSpeed = 0.45f;

    private void Start()
    {
        transform.position = waypoints[Index].position;
    }

    void Update()
    {
        Movete();

    }

    private void Movete()
    {
        transform.position = Vector2.MoveTowards(transform.position, waypoints[Index].position, moveSpeed * Time.deltaTime);

        if(transform.position == waypoints[Index].position)
        {
            Index += 1;
        }
        // Wrapping after the increment keeps Index inside the array, so three waypoints give the
        // order 0, 1, 2, 0.
        if(Index == waypoints.Length)
        {
            Index = 0;
        }

    }
}
