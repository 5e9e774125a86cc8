/*
 * Main-menu buttons: jugar loads the scene two places ahead in build order, tutorial loads the
 * next one, and salir quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuVisual : MonoBehaviour
{
    public void jugar()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);
    }

    public void tutorial()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void salir()
    {
        Debug.Log("Salir....");
        Application.Quit();
    }


}
