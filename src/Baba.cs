/*
 * Gives each copy a random sprite from tiposDeBaba on start, and a copy whose numeroBaba is
 * nonzero destroys itself after ten seconds.
 */
using UnityEngine;

public class Baba : MonoBehaviour
{
    public int numeroBaba;
    public Sprite[] tiposDeBaba;

    private void Start()
    {
        int numero = Random.Range(0, tiposDeBaba.Length);
        GetComponent<SpriteRenderer>().sprite = tiposDeBaba[numero];

        if (numeroBaba != 0)
        {
            Destroy(gameObject, 10f);
        }
    }
}
