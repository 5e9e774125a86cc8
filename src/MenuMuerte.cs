/*
 * Death-menu buttons: JugarDeNuevo reloads the current scene by build index, and SalirAlMenu loads
 * MenuInicial by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuMuerte : MonoBehaviour
{
    public void JugarDeNuevo()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        Debug.Log("Reiniciando juego..");
    }

    public void SalirAlMenu()
    {
        Debug.Log("YendoAlMenu...");
        SceneManager.LoadScene("MenuInicial");

    }

}
