/*
 * Spawns random pickups from GameManager.ptos inside this object's box: one on start, and another
 * fifteen seconds after any collider leaves the trigger. Awake records the box's center and scaled
 * size for RandomEnZonas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZonasSpawnCoin : MonoBehaviour
{
    [SerializeField] private GameManager GameManager;
    [SerializeField] private BoxCollider2D boxCol;
    
    Vector2 cajaTamano;
    Vector2 centro;

    private void Awake()
    {
        GameManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
        boxCol = GetComponent<BoxCollider2D>();

        centro = transform.position;

        // Collider size is multiplied by local scale, so a size of 2 on a scale of 3 gives a width
        // of 6.
        cajaTamano.x = transform.localScale.x * boxCol.size.x;
        cajaTamano.y = transform.localScale.y * boxCol.size.y;


    }

    private void Start()
    {
        int tipo = Random.Range(0, GameManager.ptos.Length);

        Instantiate(GameManager.ptos[tipo], RandomEnZonas(), Quaternion.identity);

    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
    }


    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision != null)
        {
            StartCoroutine(CountDownSpawnCoin());
        }
    }

    public Vector2 RandomEnZonas()
    {
        // Each offset runs from minus half to plus half of the box side, so the point lands inside
        // the box around centro.
        Vector2 randomPos = new Vector2( Random.Range(-cajaTamano.x / 2, cajaTamano.x / 2), Random.Range(-cajaTamano.y / 2, cajaTamano.y / 2));

        return centro + randomPos;
    }



    IEnumerator CountDownSpawnCoin()
    {
        yield return new WaitForSeconds(15);

        int tipo = Random.Range(0, GameManager.ptos.Length);

        Instantiate(GameManager.ptos[tipo], RandomEnZonas(), Quaternion.identity);
    }
}
