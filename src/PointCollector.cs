/*
 * Awards points when a Player-tagged collider enters a pickup. The CoinType sets the amount passed
 * to the GameManager found by name, and the pickup is then destroyed.
 */
using UnityEngine;

public class PointCollector : MonoBehaviour
{
    public CoinType type;

    public GameManager gameManager;

    private void Start()
    {
        gameManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
        
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            // llave gives 1, silverCoin 3, goldenCoin 5 and Esmeralda 7, so two golden coins and
            // one Esmeralda add 17.
            switch (type)
            {
                case CoinType.llave:
                    gameManager.ActualizarPts(1);
                    Destroy(gameObject);
                    break;

                case CoinType.silverCoin:
                    gameManager.ActualizarPts(3);
                    Destroy(gameObject);
                    break;
                case CoinType.goldenCoin:
                    gameManager.ActualizarPts(5);
                    Destroy(gameObject);
                    break;

                case CoinType.Esmeralda:
                    gameManager.ActualizarPts(7);
                    Destroy(gameObject);
                    break;
            }
        }

    }
}

public enum CoinType
{
    llave, silverCoin, goldenCoin,Esmeralda
}
