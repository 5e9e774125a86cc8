/*
 * Plays a timed intro: three seconds after start the changeTitles coroutine hides animacionOrig
 * and shows frameFinal. Meanwhile Update counts the six-second timer down and, once it reaches
 * zero, loads the next scene in build order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AnimationPassing : MonoBehaviour
{
    public GameObject frameFinal;
    public GameObject animacionOrig;

    public float timer = 6f;

    
    void Start()
    {
        StartCoroutine(changeTitles());
    }

    public IEnumerator changeTitles()
    {
        yield return new WaitForSeconds(3);

        frameFinal.SetActive(true);
        animacionOrig.SetActive(false);

    }

    private void Update()
    {
        timer -= Time.deltaTime;

        if (timer <= 0)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        
    }
}
