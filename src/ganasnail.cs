/*
 * GameOver opens the game-over screen, passing the score read from the GameManager found by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ganasnail : MonoBehaviour
{
    public GameOverScreen gameOverScreen;

    public void GameOver()
    {
        gameOverScreen.Setup(GameObject.Find("Game Manager").GetComponent<GameManager>().puntos);
    }


}
