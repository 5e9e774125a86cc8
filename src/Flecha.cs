/*
 * Turns parent on each physics step so that its local right axis points from parent toward
 * Player1.
 */
using UnityEngine;

public class Flecha : MonoBehaviour
{
    [SerializeField] private float movementSpeed = 20f;
    private float distanceFromTarget = 30f;
    [SerializeField] private GameObject player1;
    [SerializeField] private GameObject player2;
    [SerializeField] private Transform parent;
  
    void Start()
    {
        // Both players are found by object name, which replaces any values set in the inspector.
        player1 = GameObject.Find("Player1");
        player2 = GameObject.Find("Player2");
    }

    

    void FixedUpdate()
    {

       Apuntar();
        
    }

    private void Apuntar()
    {
        parent.right = player1.transform.position - parent.position;


    }
}
