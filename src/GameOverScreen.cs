/*
 * Setup shows the game-over screen by activating its own object.
 */
using UnityEngine;

public class GameOverScreen : MonoBehaviour
{
    public void Setup(int score)
    {
        gameObject.SetActive(true);

    }
}
