/*
 * Removes the power-up a tenth of a second after a Player-tagged collider touches it.
 */
using UnityEngine;

public class PowerUp : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            Destroy(gameObject, 0.1F);
        }


    }
}
