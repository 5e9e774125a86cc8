/*
 * Puts the playerMovement dash behind a cooldown. Space starts the dash only when no cooldown is
 * running and the player is not slowed. FixedUpdate then counts currentCouldDown down from 18 and
 * clears the flag at zero.
 */
using UnityEngine;

public class CouldDown : MonoBehaviour
{
    public float couldDown;
    public float currentCouldDown = 18;
    public bool couldDownButtom = false;

    private void Start()
    {
        // couldDown keeps the starting length, so FixedUpdate can restore currentCouldDown between
        // uses.
        couldDown = currentCouldDown;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && couldDownButtom == false && GetComponent<playerMovement>().lentitud == false)
        {
            StartCoroutine(GetComponent<playerMovement>().dash());
            Debug.Log("Hablidad");
            couldDownButtom = true;
        }
    }

    void FixedUpdate()
    {

        if (couldDownButtom)
        {
            currentCouldDown -= Time.deltaTime;

            if (currentCouldDown <= 0f)
            {
                couldDownButtom = false;
            }

        }
        else
        {
            currentCouldDown = couldDown;
        }
    }
}
