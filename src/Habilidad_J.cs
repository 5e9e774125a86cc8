using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Habilidad_J : MonoBehaviour
{
    public GameObject habLlena;
    public GameObject animVacia;
    private bool noHab;

    void Update()
    {
        // Pressing J empties the icon; it refills fourteen seconds later, as it does after load.
        if (Input.GetKeyDown(KeyCode.J) && !noHab)
        {
            noHab = true;
            StartCoroutine(changeAnims());

            animVacia.SetActive(true);
            habLlena.SetActive(false);

        }
    }

    private void Start()
    {
       StartCoroutine(changeAnims());
    }

    public IEnumerator changeAnims()
    {
        yield return new WaitForSeconds(14);

        noHab = false;

        animVacia.SetActive(false);
        habLlena.SetActive(true);

    }

}
