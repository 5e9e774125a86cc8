/*
 * Moves the object with the Horiz2 and Vert2 axes when type is player2, turning pivot toward the
 * motion. J starts a five-second phase in which baba copies drop every babaTime seconds, followed
 * by ten more seconds before J works again. FixedUpdate runs the spawn countdown, and
 * CountDownPoniendoBaba sets the phase flags and restores the ability icon.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour
{
    public GameObject habLlena;
    public GameObject animVacia;
    private bool noHab;

    public PlayerType type;

    [SerializeField] float speed;

    [SerializeField] GameObject baba;
    public float babaTime = 0.5f;
    private float babaTimeOriginal;
    private bool poniendoBaba = false;
    private bool noBaba;

    public Transform pivot;
    public float timer_rot = 2f;

    AudioSource audioSource;
    public AudioClip tp;

    // Start is called before the first frame update
    private void Start()
    {
        // babaTimeOriginal keeps the configured interval, so each spawn can reset the countdown to
        // it.
        babaTimeOriginal = babaTime;
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        Movement();
        PonerBaba();
    }

    private void FixedUpdate()
    {
        if (poniendoBaba)
        {
            babaTime -= Time.deltaTime;
        }
    }

    private void PonerBaba()
    {

        // Activates the prefab asset itself and bumps its numeroBaba before each copy, so every copy
        // inherits a nonzero count and despawns after ten seconds.
        if (poniendoBaba)
        {
            baba.SetActive(true);
            if (babaTime <= 0)
            {
                baba.GetComponent<Baba>().numeroBaba += 1;
                Instantiate(baba, transform.position, transform.rotation);
                // The reset gives one copy per interval; with 0.5 s and a five-second phase that
                // makes about ten copies.
                babaTime = babaTimeOriginal;
            }
        }

        // noBaba stays true for the whole fifteen seconds of the coroutine, so J is ignored until
        // the icon refills.
        if (Input.GetKeyDown(KeyCode.J) && !noBaba)
        {
            StartCoroutine(CountDownPoniendoBaba());

            noHab = true;
            animVacia.SetActive(true);
            habLlena.SetActive(false);

        }

    }

    private void Movement()
    {
        Vector2 movement=new Vector2(0,0);

        // For any other type the movement stays zero, so the object neither moves nor turns.
        if (type == PlayerType.player2)
        {
          
            movement = new Vector2(Input.GetAxis("Horiz2"), Input.GetAxis("Vert2"));
            // Slerp turns pivot only part of the way each frame, at a rate scaled by timer_rot.
            pivot.right = Vector3.Slerp(pivot.right, movement.normalized, timer_rot * Time.deltaTime);

        }
        transform.position = transform.position + ((Vector3)movement.normalized) * speed * Time.deltaTime;

    } 

    IEnumerator CountDownPoniendoBaba()
    {
        poniendoBaba = true;
        noBaba = true;

        yield return new WaitForSeconds(5);

        poniendoBaba = false;

        yield return new WaitForSeconds(10);

        noBaba = false;
        animVacia.SetActive(false);
        habLlena.SetActive(true);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("TP") )
        {
            audioSource.PlayOneShot(tp, 0.8f);
        }
    }


}

public enum PlayerType
{
    player1, player2, player3, AI1, AI2
}
