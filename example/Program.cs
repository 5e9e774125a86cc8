// The host's part: builds one level from the game's scripts on the engine stand-in and plays it,
// the human walking and dashing, the snail walking and dropping slime, the human touching a coin.
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Level.Build();
GameObject human = GameObject.Find("Player1"), snail = GameObject.Find("Player2");
// The axes stay set for all eight steps: the human walks right, and the snail walks left and up.
Input.SetAxis("Horiz1", 1);
Input.SetAxis("Horiz2", -1);
Input.SetAxis("Vert2", 1);
// J is pressed once, before any time passes; the slime trail test shows that J starts the snail's
// trail.
Input.PressKey(KeyCode.J);
// Eight half-second steps cover four seconds, and the printed time is step * 0.5, so step 3 prints
// 1.5 s.
for (int step = 1; step <= 8; step++)
{
    if (step == 2)
    {
        // Space goes in after the first 0.5 s has run, so the dash starts with the human already
        // moving.
        Input.PressKey(KeyCode.Space);
    }
    if (step == 4)
    {
        // The touch comes after 1.5 s. By then the coin zone has spawned a coin, and Find takes
        // whichever object is named Coin(Clone).
        Level.Touch(human, GameObject.Find("Coin(Clone)"));
    }
    Engine.Run(0.5f);
    // Only copies are counted: the inactive prefab keeps the name Slime, so it does not match.
    int slime = Object.FindObjectsOfType<Baba>().Count(b => b.gameObject.name == "Slime(Clone)");
    System.Console.WriteLine($"{step * 0.5f:F1} s  {GameObject.Find("Score").GetComponent<TextMeshProUGUI>().text}  Player1 {human.transform.position}  Player2 {snail.transform.position}  slime copies {slime}");
}

public static class Level
{
    public static void Build()
    {
        // The build list sets the scene order, so the next level after Nivel1 is Nivel2. The scene
        // is loaded before any object is made, because a load clears the objects of the scene it
        // replaces.
        SceneManager.scenes = new[] { "Intro", "MenuInicial", "Tutorial", "Nivel1", "Nivel2" };
        SceneManager.LoadScene("Nivel1");

        // The finish collider starts disabled; the coin test shows that it switches on at 40
        // points.
        GameObject final = New("Final", "Finish", 6, 0);
        final.AddComponent<BoxCollider2D>().enabled = false;
        GameManager manager = New("Game Manager").AddComponent<GameManager>();
        manager.ptosText = New("Score").AddComponent<TextMeshProUGUI>();
        manager.final = final;
        // There is one off-level prefab for each coin type. By the tests, a type's enum value 0 to
        // 3 is worth 1, 3, 5 or 7 points, and golden is worth 5.
        manager.ptos = new[] { Coin(CoinType.llave), Coin(CoinType.silverCoin), Coin(CoinType.goldenCoin), Coin(CoinType.Esmeralda) };

        GameObject human = New("Player1", "Player", -2, 0);
        human.AddComponent<BoxCollider2D>();
        human.AddComponent<AudioSource>();
        playerMovement movement = human.AddComponent<playerMovement>();
        movement.Rb = human.AddComponent<Rigidbody2D>();
        movement.animator = human.AddComponent<Animator>();
        // The dash icons start full, with habLlena active and animVacia hidden; the dash test
        // checks that they swap on a dash and swap back 17 s later.
        movement.habLlena = New("DashFull");
        movement.animVacia = New("DashEmpty", active: false);
        movement.canvasHuman = New("CanvasHuman", active: false);
        movement.coinGrab = new AudioClip { name = "coinGrab" };
        movement.sticky = new AudioClip { name = "sticky" };
        movement.tp = new AudioClip { name = "tp" };
        // volumeSlider is a non-public serialized field, so it can only be filled by reflection.
        SetSerialized(movement, "volumeSlider", New("Volume").AddComponent<Slider>());
        human.AddComponent<CouldDown>();
        movement.canvasSnail = New("CanvasSnail", active: false);

        GameObject snail = New("Player2", "Player", 2, 0);
        snail.AddComponent<BoxCollider2D>();
        snail.AddComponent<AudioSource>();
        snail.AddComponent<Rigidbody2D>();
        Player player = snail.AddComponent<Player>();
        player.type = PlayerType.player2;
        player.pivot = New("Pivot", x: 2).transform;
        player.habLlena = New("SlimeFull");
        player.animVacia = New("SlimeEmpty", active: false);
        player.tp = new AudioClip { name = "tp" };
        // A snail speed of 0.6 is the rate the snail test measures, and diagonals give the same
        // rate.
        SetSerialized(player, "speed", 0.6f);
        // The slime prefab is inactive and tagged Obstaculo. Each copy the snail drops is named
        // Slime(Clone) and takes one of these two sprites.
        GameObject slime = New("Slime", "Obstaculo", active: false);
        slime.AddComponent<SpriteRenderer>();
        slime.AddComponent<BoxCollider2D>();
        slime.AddComponent<Baba>().tiposDeBaba = new[] { new Sprite { name = "slime1" }, new Sprite { name = "slime2" } };
        SetSerialized(player, "baba", slime);

        GameObject zone = New("CoinZone", y: 2);
        // A scale of (2,1) on a 4 by 2 box gives an 8 by 2 spawn area around the zone at (0,2): x
        // from -4 to 4 and y from 1 to 3.
        zone.transform.localScale = new Vector3(2, 1, 1);
        zone.AddComponent<BoxCollider2D>().size = new Vector2(4, 2);
        zone.AddComponent<ZonasSpawnCoin>();
    }

    /// <summary>A coin prefab: kept in the scene, away from the level.</summary>
    public static GameObject Coin(CoinType type)
    {
        // At (100,100) the prefab sits far from every object the level places.
        GameObject coin = New("Coin", "Points", 100, 100);
        coin.AddComponent<BoxCollider2D>();
        coin.AddComponent<PointCollector>().type = type;
        return coin;
    }

    public static GameObject New(string name, string tag = "Untagged", float x = 0, float y = 0, bool active = true)
    {
        GameObject obj = new GameObject(name);
        obj.tag = tag;
        obj.transform.position = new Vector3(x, y, 0);
        obj.SetActive(active);
        return obj;
    }

    /// <summary>Fills a [SerializeField] field, as Unity's inspector does.</summary>
    public static void SetSerialized(object script, string field, object value)
    {
        // GetField looks only at non-public instance fields of the script's own type. A wrong or
        // public field name makes GetField return null, and then SetValue throws a
        // NullReferenceException.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }

    /// <summary>Delivers a contact to both objects, each given the other's collider.</summary>
    public static void Touch(GameObject a, GameObject b, string message = "OnTriggerEnter2D")
    {
        // Each side receives the other's collider, so a script on either object sees its partner.
        // An object without a Collider2D passes null.
        a.SendMessage(message, b.GetComponent<Collider2D>());
        b.SendMessage(message, a.GetComponent<Collider2D>());
    }
}
