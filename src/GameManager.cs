/*
 * Holds the score. Pickups add to puntos through ActualizarPts, FixedUpdate keeps the label
 * current, and once the score reaches 40 the final object's BoxCollider2D is switched on.
 */
using TMPro;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public GameObject[] ptos;
    public TextMeshProUGUI ptosText;
    public GameObject final;

    public int puntos;

    void Start()
    {
        puntos = 0;
        ActualizarPts(puntos);
    }

    private void FixedUpdate()
    {
        ptosText.text = "Puntos: " + puntos.ToString(); 
        
        if(puntos >= 40)
        {
            final.GetComponent<BoxCollider2D>().enabled = true;
        }
        
    }

    public void ActualizarPts(int suma)
    {
        puntos += suma;
        ptosText.text = "Puntos: " + puntos.ToString();
    }  
}
