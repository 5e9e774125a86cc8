/*
 * Moves Player1 with the Horiz1 and Vert1 axes through its Rigidbody2D and feeds that input to the
 * animator. Speed is 0.75 normally and 0.20 while an Obstaculo slows it. A dash, called from
 * CouldDown, or a power-up raises it for half a second. Trigger entries play sounds, start the
 * power-up, open the end canvases or load the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;


public class playerMovement : MonoBehaviour
{
    public GameObject habLlena;
    public GameObject animVacia;
    public GameObject canvasHuman;
    public GameObject canvasSnail;
    [SerializeField] private Slider volumeSlider;

    [SerializeField] private float moveSpeed = 0.75f;

    public bool lentitud = false;
    private float timeLentitud = 0.25f;
    public Rigidbody2D Rb;
    public Animator animator;
    private Vector2 movement;
    private bool impulsoActivo;
    
    public GameManager gameManager;


    private float timeLentitudOriginal;

   

    public AudioClip coinGrab;
    public AudioClip sticky;
    public AudioClip tp;
    AudioSource audioSource;

    private void Start()
    {

        gameManager = GameObject.Find("Game Manager").GetComponent<GameManager>();

        // timeLentitudOriginal keeps the quarter-second slow duration, so FixedUpdate can restart
        // the countdown.
        timeLentitudOriginal = timeLentitud;

        audioSource = GetComponent<AudioSource>();

        if (!PlayerPrefs.HasKey("musicVolume"))
        {
            PlayerPrefs.SetFloat("musicVolume", 1);
            Load();
        }
        else
        {
            Load();
        }
        
    }

    // Update is called once per frame
    void Update()
    {

        Movimiento();

    }

    private void Movimiento()
    {
        movement.x = Input.GetAxisRaw("Horiz1");
        movement.y = Input.GetAxisRaw("Vert1");

        animator.SetFloat("Horizontal", movement.x);
        animator.SetFloat("Vertical", movement.y);
        animator.SetFloat("Speed", movement.sqrMagnitude);

        // Speed is set again every frame: being slowed overrides a boost, and the 0.75 reset is
        // skipped while impulsoActivo holds, so a dash or power-up keeps its higher speed.
        if (lentitud == true)
        {
            moveSpeed = 0.20f;
        }
        
        if (lentitud == false && impulsoActivo == false)
        {
            moveSpeed = 0.75f;
        }

    }
    
    public IEnumerator dash()
    {
        animVacia.SetActive(true);
        habLlena.SetActive(false);


        // The boost lasts 0.5 s, then the icon stays empty for another 16.5 s, 17 s in all.
        moveSpeed = 2;
        impulsoActivo = true;
        yield return new WaitForSeconds(0.5f);
        impulsoActivo = false;
        moveSpeed = 0.75f;
        yield return new WaitForSeconds(16.5f);


        animVacia.SetActive(false);
        habLlena.SetActive(true);

    }

    private IEnumerator powerUp()
    {
        // Unlike dash, this does not set moveSpeed back; Movimiento restores 0.75 on the first
        // frame after impulsoActivo clears.
        moveSpeed = 3f;
        impulsoActivo = true;
        yield return new WaitForSeconds(0.5f);
        impulsoActivo = false;
    }

    private void FixedUpdate()
    {
        // Input is normalized so diagonal moves are no faster; at 0.75 the body covers 0.75 units
        // per second.
        Rb.MovePosition(Rb.position + movement.normalized * moveSpeed * Time.fixedDeltaTime);
        if(lentitud == true)
        {
            timeLentitud -= Time.deltaTime;

            // The countdown ends a slow after 0.25 s. Inside an Obstaculo, OnTriggerStay2D sets
            // lentitud again, and leaving any trigger clears it at once.
            if(timeLentitud <= 0f)
            {
                lentitud = false;
            }

        }

        if(lentitud == false)
        {
            timeLentitud = timeLentitudOriginal;
        }

        
        
    }


    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.CompareTag("Obstaculo"))
        {
            lentitud = true;
        }

        if (collision.CompareTag("Points"))
        {

            // Overlapping a Points-tagged object destroys it; its sound is played from
            // OnTriggerEnter2D.
            Destroy(collision.gameObject);
        }
  

    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        // Leaving any trigger, not only an Obstaculo, clears the slow.
        lentitud = false;
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.CompareTag("Power"))
        {
            // The power-up gives speed 3 for 0.5 s, as long as a dash.
            StartCoroutine(powerUp());
            // Clearing lentitud stops Movimiento from forcing 0.20 over the boost.
            lentitud = false;
        }


        if (collision.CompareTag("Finish"))
        {
            // Removing Player2's Rigidbody2D stops its physics, and both end canvases are then
            // shown.
            Destroy(GameObject.Find("Player2").GetComponent<Rigidbody2D>());
            print("murio el wachin del caracol, nice.");
            canvasSnail.SetActive(true);
            canvasHuman.SetActive(true);
        }

        if (collision.CompareTag("Points"))
        {
            audioSource.PlayOneShot(coinGrab, 0.6f);

        }

        if (collision.CompareTag("Obstaculo"))
        {
            audioSource.PlayOneShot(sticky, 0.6f);
        }

        if (collision.CompareTag("TP"))
        {
            audioSource.PlayOneShot(tp, 0.8f);
        }
        if (collision.CompareTag("Siguiente"))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

        }
    }


    public void ChangeVolume()
    {
        AudioListener.volume = volumeSlider.value;
        Save();
    }

    private void Load()
    {
        volumeSlider.value = PlayerPrefs.GetFloat("musicVolume");
    }

    private void Save()
    {
        PlayerPrefs.SetFloat("musicVolume", volumeSlider.value);
    }




}
