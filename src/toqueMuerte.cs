using UnityEngine;

public class toqueMuerte : MonoBehaviour
{
    public GameObject canvasSnail;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Player2")
        {
            // A snail touching Player1 stops it by removing its physics and animation components
            // and turning off the movement script that uses them.
            Destroy(GameObject.Find("Player1").GetComponent<Rigidbody2D>());
            Destroy(GameObject.Find("Player1").GetComponent<Animator>());
            GameObject.Find("Player1").GetComponent<playerMovement>().enabled = false;
            print("moriste Wachin");

            canvasSnail.SetActive(true);
        }
    }
}
