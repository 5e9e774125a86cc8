// A test for each job, on the level the example builds, then the rules the jobs rest on.
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The constructor runs again before every test and rebuilds the level. Tests run one at a time
/// because Console, Input, PlayerPrefs and the scene are shared static state.
/// </summary>
public class JobTests
{
    /// <summary>
    /// This captures console output, where each played sound appears as a line such as "Player1
    /// plays sticky at volume 0.6".
    /// </summary>
    readonly StringWriter console = new();

    public JobTests()
    {
        Console.SetOut(console);
        PlayerPrefs.DeleteAll();
        // The axes are static and keep the values set by earlier tests, so all four are zeroed
        // before the build.
        foreach (string axis in new[] { "Horiz1", "Vert1", "Horiz2", "Vert2" })
        {
            Input.SetAxis(axis, 0);
        }
        Level.Build();
    }

    static GameObject Find(string name) => GameObject.Find(name);

    static GameObject Solid(string name, string tag = "Untagged", float x = 0, float y = 0)
    {
        GameObject obj = Level.New(name, tag, x, y);
        obj.AddComponent<BoxCollider2D>();
        return obj;
    }

    /// <summary>
    /// This returns the average speed over the run: moving 0.075 units in 0.1 s gives 0.75.
    /// </summary>
    static float Speed(GameObject obj, float seconds = 0.1f)
    {
        Vector3 start = obj.transform.position;
        Engine.Run(seconds);
        return (obj.transform.position - start).magnitude / seconds;
    }

    /// <summary>
    /// One 0.02 s step lets the key take effect. Speed is then measured, multiplied by 100 and
    /// rounded, so 2.0 reads 200 and 0.75 reads 75.
    /// </summary>
    static int SpeedAfter(KeyCode key, GameObject obj)
    {
        Input.PressKey(key);
        Engine.Run(0.02f);
        return (int)Math.Round(Speed(obj) * 100);
    }

    /// <summary>
    /// The check passes when the distance is within 0.01; the failure message shows the actual
    /// position.
    /// </summary>
    static void Near(Vector3 expected, GameObject obj) => Assert.True((expected - obj.transform.position).magnitude < 0.01f, $"{obj.transform.position}");

    /// <summary>
    /// A step on each side of the touch means the level is running before the contact and then has
    /// a step to apply its results.
    /// </summary>
    static void Collect(GameObject toucher, GameObject coin)
    {
        Engine.Run(0.02f);
        Level.Touch(toucher, coin);
        Engine.Run(0.02f);
    }

    /// <summary>
    /// Objects are matched by the (Clone) suffix, so the prefabs themselves are left out.
    /// </summary>
    static GameObject[] Clones(string name) => UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(o => o.name == name + "(Clone)").ToArray();

    static string Scene() => SceneManager.GetActiveScene().name;

    [Fact]
    public void HumanMovesAtItsSpeedWithDiagonalsNoFaster()
    {
        Input.SetAxis("Horiz1", 1);
        Input.SetAxis("Vert1", -1);
        // Speed is measured from 0.1 s to 0.2 s and is 0.75 on the (1,-1) diagonal, no faster than
        // straight. The animator gets the raw axes and a Speed of 2, the squared length 1 + 1 of
        // that input.
        Engine.Run(0.1f);
        Assert.Equal(0.75, Speed(Find("Player1")), 3);
        Animator animator = Find("Player1").GetComponent<Animator>();
        Assert.Equal(new[] { 1f, -1f, 2f }, new[] { "Horizontal", "Vertical", "Speed" }.Select(animator.GetFloat));
    }

    [Fact]
    public void SlimeSlowsTheHumanUntilAQuarterSecondAfterTheLastTouchOrAnExit()
    {
        GameObject human = Find("Player1"), slime = Solid("Slime", "Obstaculo");
        Input.SetAxis("Horiz1", 1);
        Engine.Run(0.02f);
        Level.Touch(human, slime);
        Level.Touch(human, slime, "OnTriggerStay2D");
        // The last Stay comes at 0.02 s. The human is still slowed to 0.2 from 0.06 to 0.16 s, and
        // is back to 0.75 from 0.28 to 0.38 s, after 0.02 + 0.25 = 0.27 s.
        Engine.Run(0.04f);
        Assert.Equal(0.2, Speed(human), 3);
        Engine.Run(0.12f);
        Assert.Equal(0.75, Speed(human), 3);
        Assert.Contains("Player1 plays sticky at volume 0.6", console.ToString());
        // A new Stay at 0.38 s would slow the human until 0.63 s. Instead, the exit at 0.42 s,
        // even though it comes from another object, restores 0.75 by 0.44 s.
        Level.Touch(human, slime, "OnTriggerStay2D");
        Engine.Run(0.04f);
        Level.Touch(human, Find("CoinZone"), "OnTriggerExit2D");
        Engine.Run(0.02f);
        Assert.Equal(0.75, Speed(human), 3);
    }

    [Fact]
    public void DashGivesSpeedTwoForHalfASecondAndRefillsTheIcon17SecondsLater()
    {
        GameObject human = Find("Player1");
        playerMovement movement = human.GetComponent<playerMovement>();
        Input.SetAxis("Horiz1", 1);
        Engine.Run(0.1f);
        // Space is pressed at 0.1 s. Speed is 2 from 0.12 to 0.22 s and the icon is emptied, and
        // speed is back to 0.75 from 0.62 s, after 0.1 + 0.5.
        Assert.Equal(200, SpeedAfter(KeyCode.Space, human));
        Assert.True(movement.animVacia.activeSelf && !movement.habLlena.activeSelf);
        Engine.Run(0.4f);
        Assert.Equal(0.75, Speed(human), 3);
        // The icon is still empty at 17.02 s and full at 17.12 s, 17 s after the press at 0.1 s.
        Engine.Run(16.3f);
        Assert.True(movement.animVacia.activeSelf);
        Engine.Run(0.1f);
        Assert.True(!movement.animVacia.activeSelf && movement.habLlena.activeSelf);
    }

    [Fact]
    public void NoDashWhileSlowedOrWhileTheCountdownRuns()
    {
        GameObject human = Find("Player1");
        Input.SetAxis("Horiz1", 1);
        Engine.Run(0.1f);
        Level.Touch(human, Solid("Slime", "Obstaculo"), "OnTriggerStay2D");
        // The human is slowed at 0.1 s, so Space does nothing and the icon stays full. By 0.42 s
        // the quarter second has passed, and the dash works.
        SpeedAfter(KeyCode.Space, human);
        Assert.False(human.GetComponent<playerMovement>().animVacia.activeSelf);
        Engine.Run(0.2f);
        Assert.Equal(200, SpeedAfter(KeyCode.Space, human));
        // After that dash at 0.42 s, a press at 18.04 s still gives 75, and a press at 18.56 s
        // dashes again.
        Engine.Run(17.5f);
        Assert.Equal(75, SpeedAfter(KeyCode.Space, human));
        Engine.Run(0.4f);
        Assert.Equal(200, SpeedAfter(KeyCode.Space, human));
    }

    [Fact]
    public void PowerUpEndsSlowingAndVanishesATenthOfASecondAfterTheTouch()
    {
        GameObject human = Find("Player1"), power = Solid("PowerUp", "Power");
        power.AddComponent<PowerUp>();
        Input.SetAxis("Horiz1", 1);
        Level.Touch(human, Solid("Slime", "Obstaculo"), "OnTriggerStay2D");
        // The power-up is touched at 0.1 s while the human is slowed, giving speed 3 from 0.12 to
        // 0.18 s. The object still exists at 0.18 s and is gone by 0.22 s, a tenth of a second
        // after the touch, and speed is back to 0.75 from 0.62 s.
        Engine.Run(0.1f);
        Level.Touch(human, power);
        Engine.Run(0.02f);
        Assert.Equal(3, Speed(human, 0.06f), 3);
        Assert.NotNull(Find("PowerUp"));
        Engine.Run(0.04f);
        Assert.Null(Find("PowerUp"));
        Engine.Run(0.4f);
        Assert.Equal(0.75, Speed(human), 3);
    }

    [Fact]
    public void TouchingACoinAddsItsPointsShowsThemAndDestroysTheCoin()
    {
        // The coin is renamed so that Find gets this coin rather than the zone's Coin(Clone).
        GameObject coin = Level.Coin(CoinType.goldenCoin);
        coin.name = "Golden";
        Collect(Find("Player1"), coin);
        Assert.Equal("Puntos: 5", Find("Score").GetComponent<TextMeshProUGUI>().text);
        Assert.Null(Find("Golden"));
        Assert.Contains("Player1 plays coinGrab at volume 0.6", console.ToString());
    }

    [Fact]
    public void CoinValuesByTypeTheFortyPointGateAndOnlyPlayersCollect()
    {
        GameManager manager = Find("Game Manager").GetComponent<GameManager>();
        GameObject kept = Level.Coin(CoinType.Esmeralda);
        kept.name = "Kept";
        // An untagged toucher gets no points, and the coin stays.
        Collect(Solid("Stranger"), kept);
        Assert.Equal(0, manager.puntos);
        Assert.NotNull(Find("Kept"));
        // Types 0,1,2,3,3,3,3,1 add 1,3,5,7,7,7,7,3, for running totals of 1, 4, 9, 16, 23, 30, 37
        // and 40. The finish collider must stay off until the last coin and switch on at exactly
        // 40.
        foreach (CoinType type in new[] { 0, 1, 2, 3, 3, 3, 3, 1 }.Cast<CoinType>())
        {
            int expected = manager.puntos + new[] { 1, 3, 5, 7 }[(int)type];
            Collect(Find("Player1"), Level.Coin(type));
            Assert.Equal(expected, manager.puntos);
            Assert.Equal(manager.puntos >= 40, Find("Final").GetComponent<BoxCollider2D>().enabled);
        }
    }

    [Fact]
    public void ZoneSpawnsACoinAtStartAndOneMoreFifteenSecondsAfterEachExitAllOverItsScaledBox()
    {
        Engine.Run(0.02f);
        Assert.Single(Clones("Coin"));
        // Eighty exits at one instant each schedule a coin: there is still one coin at 14.92 s and
        // there are 81 at 15.12 s.
        for (int exit = 0; exit < 80; exit++)
        {
            Level.Touch(Find("CoinZone"), Find("Player1"), "OnTriggerExit2D");
        }
        Engine.Run(14.9f);
        Assert.Single(Clones("Coin"));
        Engine.Run(0.2f);
        // Positions relative to the zone centre (0,2) lie within the 8 by 2 scaled area. Some x
        // beyond 2 proves the x scale is used, and some y beyond 0.5 shows that spawns reach the
        // outer half of the box; all four types appear among the 81 coins.
        Vector3[] spots = Clones("Coin").Select(c => c.transform.position - new Vector3(0, 2, 0)).ToArray();
        Assert.Equal(81, spots.Length);
        Assert.All(spots, p => Assert.True(Math.Abs(p.x) <= 4 && Math.Abs(p.y) <= 1));
        Assert.Contains(spots, p => Math.Abs(p.x) > 2);
        Assert.Contains(spots, p => Math.Abs(p.y) > 0.5f);
        Assert.Equal(4, Clones("Coin").Select(c => c.GetComponent<PointCollector>().type).Distinct().Count());
    }

    [Fact]
    public void FinishStopsTheSnailAndShowsBothCanvases()
    {
        Level.Touch(Find("Player1"), Find("Final"));
        Engine.Run(0.02f);
        Assert.Null(Find("Player2").GetComponent<Rigidbody2D>());
        Assert.True(Find("CanvasSnail").activeSelf && Find("CanvasHuman").activeSelf);
    }

    [Fact]
    public void NextLevelLoadsTheNextSceneOfTheBuildList()
    {
        // Nivel1 is fourth in the build list, so the next scene is Nivel2, and the load clears
        // Player1.
        Level.Touch(Find("Player1"), Solid("Door", "Siguiente"));
        Assert.Equal("Nivel2", Scene());
        Assert.Null(Find("Player1"));
    }

    [Fact]
    public void CaughtBySnailTheHumanStopsAndTheSnailCanvasShows()
    {
        GameObject human = Find("Player1");
        human.AddComponent<toqueMuerte>().canvasSnail = human.GetComponent<playerMovement>().canvasSnail;
        Input.SetAxis("Horiz1", 1);
        // A collision with Final does not stop the human, who moves at 0.75 from 0.1 to 0.2 s. A
        // collision with Player2 stops the human, removes its Animator and shows the snail canvas.
        human.SendMessage("OnCollisionEnter2D", new Collision2D(Find("Final")));
        Engine.Run(0.1f);
        Assert.Equal(0.75, Speed(human), 3);
        human.SendMessage("OnCollisionEnter2D", new Collision2D(Find("Player2")));
        Engine.Run(0.02f);
        Assert.Equal(0, Speed(human));
        Assert.Null(human.GetComponent<Animator>());
        Assert.True(Find("CanvasSnail").activeSelf);
    }

    [Fact]
    public void SnailWinsShowsTheGameOverScreen()
    {
        GameObject screen = Level.New("GameOver", active: false);
        ganasnail wins = Find("Player2").AddComponent<ganasnail>();
        wins.gameOverScreen = screen.AddComponent<GameOverScreen>();
        Engine.Run(0.02f);
        wins.GameOver();
        Assert.True(screen.activeSelf);
    }

    [Fact]
    public void SnailMovesAtItsSpeedTurnsItsPivotAndOtherTypesStayPut()
    {
        GameObject snail = Find("Player2");
        Player player = snail.GetComponent<Player>();
        Input.SetAxis("Horiz2", -1);
        Input.SetAxis("Vert2", 1);
        // Over 3 s the (-1,1) input gives 0.6, the same as moving straight, and turns the pivot's
        // right to about (-0.707, 0.707).
        Assert.Equal(0.6, Speed(snail, 3f), 3);
        Assert.True((new Vector3(-1, 1, 0).normalized - player.pivot.right).magnitude < 0.01f);
        // With the type set to AI1, the same input no longer moves the snail.
        player.type = PlayerType.AI1;
        Assert.Equal(0, Speed(snail));
    }

    [Fact]
    public void SlimeTrailDropsCopiesForFiveSecondsThatVanishAndRefillsTenSecondsLater()
    {
        Player player = Find("Player2").GetComponent<Player>();
        Engine.Run(0.02f);
        // J is pressed at 0.02 s. By 5.12 s there are 9 or 10 copies, each with one of the
        // prefab's sprites, and the icon is empty.
        Input.PressKey(KeyCode.J);
        Engine.Run(5.1f);
        Baba[] copies = Clones("Slime").Select(c => c.GetComponent<Baba>()).ToArray();
        Assert.InRange(copies.Length, 9, 10);
        Assert.All(copies, c => Assert.Contains(c.GetComponent<SpriteRenderer>().sprite, c.tiposDeBaba));
        Assert.True(player.animVacia.activeSelf && !player.habLlena.activeSelf);
        // Pressing J during the wait adds no copies: the count is the same at 10.42 s, and the
        // icon is still empty.
        Input.PressKey(KeyCode.J);
        Engine.Run(5.3f);
        Assert.Equal(copies.Length, Clones("Slime").Length);
        Assert.False(player.habLlena.activeSelf);
        // By 15.12 s the copies are gone and the icon is full; J then gives 2 copies in 1.1 s.
        Engine.Run(4.7f);
        Assert.Empty(Clones("Slime"));
        Assert.True(player.habLlena.activeSelf);
        Input.PressKey(KeyCode.J);
        Engine.Run(1.1f);
        Assert.Equal(2, Clones("Slime").Length);
    }

    static (GameObject, GameObject) Portals()
    {
        // The portals are 6 apart at y 5, each with a child exit one unit below it, and each
        // teleport names the other as its partner.
        GameObject a = Solid("PortalA", "TP", 0, 5), b = Solid("PortalB", "TP", 6, 5);
        Level.New("ExitA", x: 0, y: 4).transform.SetParent(a.transform);
        Level.New("ExitB", x: 6, y: 4).transform.SetParent(b.transform);
        a.AddComponent<Teleport>().otroTp = b;
        b.AddComponent<Teleport>().otroTp = a;
        Engine.Run(0.02f);
        return (a, b);
    }

    [Fact]
    public void PortalMovesAPlayerToThePartnersExitWithTheTpSound()
    {
        (GameObject a, GameObject b) = Portals();
        Level.Touch(Find("Player1"), a);
        Near(new Vector3(6, 4, 0), Find("Player1"));
        Level.Touch(Find("Player2"), b);
        Near(new Vector3(0, 4, 0), Find("Player2"));
        Assert.Contains("Player1 plays tp at volume 0.8", console.ToString());
        Assert.Contains("Player2 plays tp at volume 0.8", console.ToString());
    }

    [Fact]
    public void RestingPortalMovesNothingForFifteenSecondsWhileItsPartnerWorksAndOnlyPlayersAndSlimeGo()
    {
        (GameObject a, GameObject b) = Portals();
        GameObject human = Find("Player1"), stranger = Solid("Stranger"), slime = Solid("Slime", "Obstaculo");
        // The untagged stranger stays put. The slime, tagged Obstaculo, goes through A, which then
        // rests: the human touching A stays at (-2,0) while B still sends the human to (0,4), and
        // after 15.1 s A works again.
        Level.Touch(stranger, a);
        Near(new Vector3(0, 0, 0), stranger);
        Level.Touch(slime, a);
        Near(new Vector3(6, 4, 0), slime);
        Level.Touch(human, a);
        Near(new Vector3(-2, 0, 0), human);
        Level.Touch(human, b);
        Near(new Vector3(0, 4, 0), human);
        Engine.Run(15.1f);
        Level.Touch(human, a);
        Near(new Vector3(6, 4, 0), human);
    }

    [Fact]
    public void GhostStartsAtItsWaypointAndWalksTheLoop()
    {
        Fantasmin ghost = Level.New("Ghost").AddComponent<Fantasmin>();
        // The waypoints are (0,0), (0.9,0) and (0.9,0.9), and an Index of 1 starts the ghost at
        // W1.
        Level.SetSerialized(ghost, "waypoints", new[] { Level.New("W0").transform, Level.New("W1", x: 0.9f).transform, Level.New("W2", x: 0.9f, y: 0.9f).transform });
        Level.SetSerialized(ghost, "Index", 1);
        Engine.Run(0.02f);
        Near(new Vector3(0.9f, 0, 0), ghost.gameObject);
        // The ghost moves 0.45 units in the first second. The next 1.5 s cover 0.675: 0.45 up to
        // W2, then 0.225 back toward W0, which is 0.159 per axis. That gives (0.741, 0.741) and
        // shows the loop wraps from W2 to W0.
        Engine.Run(1f);
        Near(new Vector3(0.9f, 0.45f, 0), ghost.gameObject);
        Engine.Run(1.5f);
        Near(new Vector3(0.741f, 0.741f, 0), ghost.gameObject);
    }

    [Fact]
    public void ArrowTurnsItsParentTowardTheHumanEveryStep()
    {
        Transform pivot = Level.New("ArrowPivot", x: 1, y: 1).transform;
        Level.SetSerialized(Level.New("Arrow").AddComponent<Flecha>(), "parent", pivot);
        foreach (Vector3 toward in new[] { new Vector3(0.6f, 0.8f, 0), new Vector3(0, -1, 0) })
        {
            // The human is placed 3 units from the pivot along a unit direction, and after one
            // step the pivot's right must equal that direction.
            Find("Player1").transform.position = pivot.position + toward * 3;
            Engine.Run(0.02f);
            Assert.True((toward - pivot.right).magnitude < 0.01f);
        }
    }

    [Fact]
    public void SignShowsItsTextWhileACartelColliderOverlapsAndIgnoresOthers()
    {
        GameObject sign = Solid("Sign"), text = Level.New("Text", active: false), reader = Solid("Reader", "cartelCollider");
        sign.AddComponent<CartelScript>().textoVolador = text;
        // Only a toucher tagged cartelCollider shows or hides the text: a stranger's enter does
        // not show it, and a stranger's exit does not hide it.
        foreach ((GameObject toucher, string message, bool shown) in new[] { (Solid("Stranger"), "OnTriggerEnter2D", false), (reader, "OnTriggerEnter2D", true), (Solid("Stranger"), "OnTriggerExit2D", true), (reader, "OnTriggerExit2D", false) })
        {
            Level.Touch(toucher, sign, message);
            Assert.Equal(shown, text.activeSelf);
        }
    }

    [Fact]
    public void AbilityIconFillsFourteenSecondsAfterLoadAndJEmptiesIt()
    {
        Habilidad_J icon = Level.New("Icon").AddComponent<Habilidad_J>();
        icon.habLlena = Level.New("Full", active: false);
        icon.animVacia = Level.New("Empty");
        // The icon fills between 13.9 and 14.1 s after load, and J then swaps it back to empty.
        Engine.Run(13.9f);
        Assert.False(icon.habLlena.activeSelf);
        Engine.Run(0.2f);
        Assert.True(icon.habLlena.activeSelf && !icon.animVacia.activeSelf);
        Input.PressKey(KeyCode.J);
        Engine.Run(0.02f);
        Assert.True(!icon.habLlena.activeSelf && icon.animVacia.activeSelf);
    }

    [Fact]
    public void VolumeSliderShowsTheSavedVolumeOrADefaultAndChangeVolumeSavesIt()
    {
        Engine.Run(0.02f);
        Slider slider = Find("Volume").GetComponent<Slider>();
        // With nothing saved, playerMovement's slider shows 1.
        Assert.Equal(1f, slider.value);
        slider.value = 0.3f;
        // ChangeVolume sets the listener volume from the slider and saves it under musicVolume.
        Find("Player1").GetComponent<playerMovement>().ChangeVolume();
        Assert.Equal(0.3f, AudioListener.volume);
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("musicVolume"));
        PlayerPrefs.DeleteAll();
        SoundManager manager = Level.New("Sound").AddComponent<SoundManager>();
        Level.SetSerialized(manager, "volumeSlider", slider);
        Engine.Run(0.02f);
        // With nothing saved, SoundManager's default is 0.5.
        Assert.Equal(0.5f, slider.value);
        slider.value = 0.8f;
        manager.ChangeVolume();
        Assert.Equal(0.8f, AudioListener.volume);
        // Rebuilding reloads the scene, and the new slider reads the saved 0.8.
        Level.Build();
        Engine.Run(0.02f);
        Assert.Equal(0.8f, Find("Volume").GetComponent<Slider>().value);
    }

    [Fact]
    public void MainMenuPlaysTwoScenesOnOpensTheTutorialAndQuits()
    {
        Input.SetAxis("Horiz1", 1);
        MenuVisual menu = Level.New("Menu").AddComponent<MenuVisual>();
        // After salir, the human does not move despite the held axis.
        menu.salir();
        Assert.Equal(0, Speed(Find("Player1")));
        SceneManager.LoadScene("MenuInicial");
        // From MenuInicial, second in the build list, jugar goes two scenes on to Nivel1, and
        // tutorial opens Tutorial.
        menu.jugar();
        Assert.Equal("Nivel1", Scene());
        SceneManager.LoadScene("MenuInicial");
        menu.tutorial();
        Assert.Equal("Tutorial", Scene());
    }

    [Fact]
    public void DeathMenuReloadsTheSceneOrGoesToTheMainMenu()
    {
        MenuMuerte menu = Level.New("DeathMenu").AddComponent<MenuMuerte>();
        // JugarDeNuevo reloads Nivel1, which clears Player1.
        menu.JugarDeNuevo();
        Assert.Equal("Nivel1", Scene());
        Assert.Null(Find("Player1"));
        menu.SalirAlMenu();
        Assert.Equal("MenuInicial", Scene());
    }

    [Fact]
    public void IntroShowsTheFinalFrameAtThreeSecondsAndLoadsTheNextSceneOnceAtSix()
    {
        SceneManager.LoadScene("Intro");
        AnimationPassing intro = Level.New("Intro").AddComponent<AnimationPassing>();
        intro.frameFinal = Level.New("FinalFrame", active: false);
        intro.animacionOrig = Level.New("Animation");
        // The final frame appears between 2.9 and 3.1 s and replaces the animation. MenuInicial
        // loads between 5.9 and 6.1 s and is still loaded a second later.
        Engine.Run(2.9f);
        Assert.False(intro.frameFinal.activeSelf);
        Engine.Run(0.2f);
        Assert.True(intro.frameFinal.activeSelf && !intro.animacionOrig.activeSelf);
        Engine.Run(2.8f);
        Assert.Equal("Intro", Scene());
        Engine.Run(0.2f);
        Assert.Equal("MenuInicial", Scene());
        Engine.Run(1f);
        Assert.Equal("MenuInicial", Scene());
    }
}
