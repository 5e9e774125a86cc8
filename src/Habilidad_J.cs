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
        // Pressing J empties the icon once; only the single coroutine from Start refills it,
        // fourteen seconds after load.
        if (Input.GetKeyDown(KeyCode.J) && !noHab)
        {
            noHab = true;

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
