/*
 * Shows textoVolador while a collider tagged cartelCollider is inside this trigger, and hides it
 * again as soon as that collider leaves.
 */
using UnityEngine;

public class CartelScript : MonoBehaviour
{
    public GameObject textoVolador;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("cartelCollider"))
        {
            textoVolador.SetActive(true);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("cartelCollider"))
        {
            textoVolador.SetActive(false);
        }
    }

}
