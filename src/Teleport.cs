/*
 * Sends Player or Obstaculo objects that enter this trigger to the first child of otroTp, then
 * disables this end for fifteen seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Teleport : MonoBehaviour
{
    public Color color;

    private bool tpActivo = true;

    private Transform puntoTp;

    public GameObject otroTp;

    private void Awake()
    {
       if(otroTp!= null)
        {
            // The target child is cached once at Awake, so the destination is fixed for this
            // object's life.
            puntoTp = otroTp.transform.GetChild(0);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        Vector2 puntoTpPos = puntoTp.position;

        if (tpActivo)
        {
            if (collision.CompareTag("Player") || collision.CompareTag("Obstaculo"))
            {
                collision.transform.position = puntoTpPos;
                // The cooldown applies to this end only; the other end has its own tpActivo flag.
                StartCoroutine(CoolDownTp());
             
                
            }
           
        }
      

    }

    IEnumerator CoolDownTp()
    {
        tpActivo = false;
        yield return new WaitForSeconds(15f);
        tpActivo = true;
    }



}

public enum Color
{
    Azul, Amarillo
}
