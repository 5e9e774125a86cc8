using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// GameOver has an empty body.
/// </summary>
public class ganasnail : MonoBehaviour
{
    public GameOverScreen gameOverScreen;

    public void GameOver()
    {
        

    }


}
