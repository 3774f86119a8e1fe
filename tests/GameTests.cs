// One short test for each thing the game does, then the rules those rest on. Each builds the few
// objects it needs on the stand-in engine, as a scene joins them, and runs frames.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.Host;
using Object = UnityEngine.Object;

public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance of the class for every test, so this runs before each one. The
    /// game keeps its state in static fields, which outlive instances, so Host.Reset and these
    /// assignments keep one test's values from reaching the next.
    /// </summary>
    public GameTests()
    {
        Host.Reset();
        // Both flags start false, so nothing flies or spawns until a test taps through Play or
        // sets them itself.
        gameOn.alive = gameOn.gameStart = false;
        powers.kind = 0;
        powers.poweron = false;
        playersShip.playerShip = 0;
    }

    /// <summary>
    /// Puts the object on the ground plane (y is 0) and returns the same object, so a call can wrap
    /// Make directly.
    /// </summary>
    static GameObject At(GameObject go, float x, float z)
    {
        go.transform.position = new Vector3(x, 0, z);
        return go;
    }

    /// <summary>
    /// Clones come back named with a "(Clone)" suffix, and Count looks for that name, as in
    /// "bullet(Clone)".
    /// </summary>
    static GameObject Copy(GameObject prefab, float x = 0, float z = 0) => Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity);
    /// <summary>
    /// Counts live objects by exact name, so a prefab and its copies are counted apart.
    /// </summary>
    static int Count(string name) => Host.objects.Count(o => o.name == name);
    /// <summary>
    /// Always makes three children named prefix0 to prefix2, one for each ship index 0 to 2 that
    /// the selection tests step through.
    /// </summary>
    static GameObject[] Children(GameObject parent, string prefix) => Enumerable.Range(0, 3).Select(i => Make(prefix + i, parent: parent)).ToArray();

    /// <summary>
    /// The Renderer is there because button scripts recolour it. ButtonLoadsItsSceneAndEscapeQuits
    /// reads material.color after OnMouseDown.
    /// </summary>
    static T Button<T>(string name) where T : Component, new()
    {
        var go = Make(name);
        go.AddComponent<Renderer>();
        return go.AddComponent<T>();
    }

    // The game scene's gameOn, started by a tap.
    static gameOn Play()
    {
        // The start screen and game-over screen are plain objects, and the tests only look at
        // whether each is active.
        var on = Make("gameOn").AddComponent<gameOn>();
        on.Gamestart = Make("tap to start");
        on.GameOverScreen = Make("game over");
        // The first frame runs with no input so gameOn comes up idle. The second frame holds the
        // mouse, which is the tap that starts the run. Releasing the mouse afterwards keeps later
        // frames from seeing a held button.
        Host.Frame();
        Input.mouse = true;
        Host.Frame();
        Input.mouse = false;
        return on;
    }

    /// <summary>
    /// control_num picks the steering mode. In SteeringTurnsAndBanksByControlMode, 0 uses the arrow
    /// keys, 1 uses the mouse and 2 uses tilt. jetbody is the child whose z angle shows the bank.
    /// </summary>
    static player Jet(float controls)
    {
        var go = Make("Player", "Player", 5);
        go.AddComponent<Rigidbody>();
        var jet = go.AddComponent<player>();
        jet.lifebar = Make("life");
        jet.jetbody = Make("body", parent: go);
        jet.control_num = controls;
        return jet;
    }

    // An enemy or UFO prefab: a lifebar child and three shoot points, firing shot when one is given.
    static GameObject Craft<T>(float bossmode, GameObject shot = null) where T : MonoBehaviour, new()
    {
        var go = Make(typeof(T).Name, "enemy", 6);
        go.AddComponent<Rigidbody>();
        dynamic craft = go.AddComponent<T>();
        craft.bossmode = bossmode;
        craft.lifebar = Make("lifebar", parent: go);
        craft.shootpoint = Enumerable.Range(0, 3).Select(i =>
        {
            var point = Make("shoot" + i, parent: go);
            if (shot != null) point.AddComponent<enemyshoot>().bullet = shot;
            return point;
        }).ToArray();
        return Asset(go);
    }

    static GameObject Shot<T>() where T : MonoBehaviour, new()
    {
        // The bullet carries its own blast prefab, which it spawns when it bursts.
        var go = Make(typeof(T).Name, "ebullet", 2, true);
        ((dynamic)go.AddComponent<T>()).blast = Asset(Make("blast"));
        return Asset(go);
    }

    static GameObject Pickup(float kind)
    {
        // Only kind 0 is tagged "life", the tag LifePickupGivesHalfUpToOne uses for a life pickup.
        // The pickup is returned live, and callers wrap it in Asset when they need a prefab.
        var go = Make("power", kind == 0 ? "life" : "Untagged", 4, true);
        var get = go.AddComponent<getpower>();
        get.power_num = kind;
        get.blast = Asset(Make("blast"));
        return go;
    }

    [Fact]
    public void LoadingScreenLoadsScene1()
    {
        // The loading scene's own object must be gone after the load, so the new scene replaces
        // the current one.
        Host.scenes["1"] = () => Make("menu");
        Make("loading").AddComponent<Loading>();
        Host.Frame();
        Assert.Equal("1", Host.scene);
        Assert.NotNull(GameObject.Find("menu"));
        Assert.Null(GameObject.Find("loading"));
    }

    [Fact]
    public void ButtonLoadsItsSceneAndEscapeQuits()
    {
        Host.scenes["game"] = () => Make("in game");
        var button = Button<goScene>("play");
        button.lev = "game";
        Make("quit").AddComponent<quit>();
        // timeScale is zeroed first, so the assert after one frame shows that one of these scripts
        // sets it back to 1.
        Time.timeScale = 0;
        Host.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(Host.quit);
        Input.keys.Add(KeyCode.Escape);
        Host.Frame();
        Assert.True(Host.quit);
        // Pressing only turns the button red. The scene changes on release, once a frame has run.
        Host.Send(button.gameObject, "OnMouseDown");
        Assert.Equal(Color.red, button.GetComponent<Renderer>().material.color);
        Host.Send(button.gameObject, "OnMouseUp");
        Host.Frame();
        Assert.Equal("game", Host.scene);
        Assert.NotNull(GameObject.Find("in game"));
    }

    [Fact]
    public void ShipChoiceMovesThePreviewAndSavesShip0()
    {
        // The saved value 2 is overwritten with 0 on the first frame, before any press.
        PlayerPrefs.SetFloat("playerShip", 2);
        var ships = Make("ships");
        var preview = Children(ships, "ship");
        ships.AddComponent<playersShip>().Ships = preview;
        var next = Button<selectPlayer>("next");
        var prev = Button<selectPlayer>("prev");
        prev.playernumber = 2;
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetFloat("playerShip"));
        // Three presses of next go 0→1→2 and then stay at 2, and prev brings the choice to 1. The
        // choice is not saved because no best score or ship flag is set, so playerShip stays 0.
        foreach (var i in Enumerable.Range(0, 3)) Host.Send(next.gameObject, "OnMouseUp");
        Host.Send(prev.gameObject, "OnMouseUp");
        Host.Frame();
        Assert.Equal(1, playersShip.playerShip);
        Assert.Equal(new[] { false, true, false }, preview.Select(s => s.activeSelf));
        Assert.Equal(0, PlayerPrefs.GetFloat("playerShip"));
    }

    /// <summary>
    /// Ship 1 needs a best of 10000 and ship 2 needs 50000, and in both cases its "Ship" flag must
    /// be 1. Failing either check moves the preview but saves 0.
    /// </summary>
    [Theory]
    [InlineData(1, 1, 9999, 1, 0)]
    [InlineData(1, 1, 10000, 0, 0)]
    [InlineData(1, 1, 10000, 1, 1)]
    [InlineData(1, 2, 49999, 1, 0)]
    [InlineData(1, 2, 50000, 0, 0)]
    [InlineData(1, 2, 50000, 1, 2)]
    [InlineData(2, 1, 9999, 1, 0)]
    [InlineData(2, 1, 10000, 0, 0)]
    [InlineData(2, 1, 10000, 1, 1)]
    public void ShipIsSavedOnlyAtItsBestScoreWithItsFlag(float button, float ship, float best, float flag, float saved)
    {
        PlayerPrefs.SetFloat("score", best);
        PlayerPrefs.SetFloat("Ship" + ship, flag);
        // The choice starts one step away from the target ship, so one press lands on it. Button 1
        // steps forward from ship-1, and button 2 steps back from ship+1.
        playersShip.playerShip = button == 1 ? ship - 1 : ship + 1;
        var choice = Button<selectPlayer>("choice");
        choice.playernumber = button;
        Host.Send(choice.gameObject, "OnMouseUp");
        Assert.Equal(ship, playersShip.playerShip);
        Assert.Equal(saved, PlayerPrefs.GetFloat("playerShip"));
    }

    [Fact]
    public void ModeButtonSetsModeAndControls()
    {
        // controls is static, so it is cleared here to show that the button sets it.
        player.controls = 0;
        var button = Button<selectmode>("mode2");
        button.modenum = 2;
        Host.Send(button.gameObject, "OnMouseUp");
        Assert.Equal(2, mode.Gamemode);
        Assert.Equal(2, player.controls);
    }

    [Fact]
    public void RecordsAreWipedAndAHeldDemoButtonWritesTheBestScore()
    {
        PlayerPrefs.SetFloat("wave", 4);
        Make("deletedata").AddComponent<deletedata>();
        var demo = Make("demo");
        demo.AddComponent<demoscore>();
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetFloat("wave"));
        Host.Send(demo, "OnMouseDown");
        Host.Run(4);
        Host.Send(demo, "OnMouseUp");
        Host.Send(demo, "OnMouseDown");
        Host.Run(4);
        Assert.Equal(0, PlayerPrefs.GetFloat("score"));
        Host.Run(1.2f);
        Assert.Equal(1000000, PlayerPrefs.GetFloat("score"));
        // A destroyed Unity object compares as false, which is how the test shows the button is
        // gone.
        Assert.False(demo);
    }

    [Fact]
    public void GameWaitsBehindItsStartScreenUntilATap()
    {
        var start = Make("tap to start");
        var on = Make("gameOn").AddComponent<gameOn>();
        on.Gamestart = start;
        on.GameOverScreen = Make("game over");
        // Before the tap the jet stays at z 0. After one second with a tap it is past z 70.
        var jet = Jet(0);
        Host.Run(1);
        Assert.True(start.activeSelf);
        Assert.Equal(0, jet.transform.position.z);
        Input.mouse = true;
        Host.Run(1);
        Assert.False(start.activeSelf);
        Assert.True(jet.transform.position.z > 70);
    }

    [Fact]
    public void JetFliesForwardAndBanksWithTheArrowKeys()
    {
        var jet = Jet(0);
        Play();
        Host.Run(1);
        // The jet moves forward at about 75 units a second. The body rests at a 180° z angle,
        // checked to one decimal place.
        Assert.Equal(75, jet.transform.position.z, 1);
        Assert.Equal(180, jet.jetbody.transform.eulerAngles.z, 1);
        Input.keys.Add(KeyCode.RightArrow);
        Host.Run(1);
        // Holding right banks the body 20° to 160° and pushes x past 10, while y stays at 0. Once
        // the key is released, 0.1 s is enough to level back to 180°.
        Assert.Equal(160, jet.jetbody.transform.eulerAngles.z, 1);
        Assert.True(jet.transform.position.x > 10);
        Assert.Equal(0, jet.transform.position.y);
        Input.keys.Clear();
        Host.Run(0.1f);
        Assert.Equal(180, jet.jetbody.transform.eulerAngles.z, 1);
    }

    /// <summary>
    /// The rows trace each mode. Mode 0 with the left arrow banks to 200°. Mode 1 with the mouse
    /// held at x 600 banks to 160°, and at x 200 it banks to 200°. Mode 2 with 0.4 tilt banks to
    /// 160°.
    /// </summary>
    [Theory]
    [InlineData(0, KeyCode.LeftArrow, 0, 0, 200)]
    [InlineData(1, KeyCode.None, 600, 0, 160)]
    [InlineData(1, KeyCode.None, 200, 0, 200)]
    [InlineData(2, KeyCode.None, 0, 0.4f, 160)]
    public void SteeringTurnsAndBanksByControlMode(float controls, KeyCode key, float mouseX, float tilt, float bank)
    {
        var jet = Jet(controls);
        Play();
        Input.keys.Add(key);
        // The mouse counts as held only in rows that give it a position, so the key and tilt rows
        // see no click.
        Input.mouse = mouseX > 0;
        Input.mousePosition = new Vector3(mouseX, 0, 0);
        Input.acceleration = new Vector3(tilt, 0, 0);
        Host.Run(1);
        Assert.Equal(bank, jet.jetbody.transform.eulerAngles.z, 1);
        // A bank below 180° means a right turn, which must carry x past 10. At 200° the jet must
        // not get there.
        Assert.Equal(bank < 180, jet.transform.position.x > 10);
    }

    [Fact]
    public void GunFiresTenShotsASecondThatFlyTwoSecondsAndBurst()
    {
        var bullet = Asset(Make("bullet", "pbullet", 2, true));
        bullet.AddComponent<bullet1>().blast = Asset(Make("blast"));
        Make("gun").AddComponent<gunshoot>().bullet = bullet;
        var on = Play();
        Host.Run(1);
        // About ten shots a second, and the range 8 to 10 allows for the frames at the edges of
        // the second. The lead shot is between z 170 and 200 after one second.
        Assert.InRange(Count("bullet(Clone)"), 8, 10);
        Assert.InRange(Host.objects.Where(o => o.name == "bullet(Clone)").Max(o => o.transform.position.z), 170, 200);
        // With alive false no new shots are fired, so after 2.1 s every shot in flight has
        // expired.
        gameOn.alive = false;
        Host.Run(2.1f);
        Assert.Equal(0, Count("bullet(Clone)"));
        gameOn.alive = true;
        // A target at z 100 makes shots burst into blasts, so no shot gets past it.
        At(Make("target", "enemy", 5), 0, 100);
        Host.Run(1);
        Assert.True(Count("blast(Clone)") > 0);
        Assert.All(Host.objects.Where(o => o.name == "bullet(Clone)"), o => Assert.True(o.transform.position.z < 100));
    }

    [Fact]
    public void NextWaveStartsWithOneEnemyMoreWhenAllAreDead()
    {
        // Twelve enemy prefabs are the pool the first wave draws from.
        Make("createobs1").AddComponent<createobs1>().stones = Enumerable.Range(0, 12).Select(i => Craft<enemy>(0)).ToArray();
        Make("wave").AddComponent<wave>();
        Play();
        Host.Run(2);
        var first = Host.objects.Where(o => o.name == "enemy(Clone)").ToList();
        // The first wave has three enemies. Setting each lifebar's x scale to 0 counts as killing
        // it.
        Assert.Equal(3, first.Count);
        foreach (var e in first) e.GetComponent<enemy>().lifebar.transform.localScale = new Vector3(0, 1, 1);
        Host.Run(0.1f);
        // Clearing the wave raises number and pattern to 2 and enemylimit to 4. The next wave then
        // spawns four.
        Assert.Equal(2, wave.number);
        Assert.Equal(2, wave.pattern);
        Assert.Equal(4, createobs1.enemylimit);
        Host.Run(2.5f);
        Assert.Equal(4, Count("enemy(Clone)"));
    }

    [Theory]
    [InlineData(0, 3)]
    [InlineData(7, 7)]
    public void NewGameReadsTheSavedEnemylimit(float saved, float limit)
    {
        PlayerPrefs.SetFloat("enemylimit", saved);
        Make("createobs1").AddComponent<createobs1>();
        Host.Frame();
        Assert.Equal(limit, createobs1.enemylimit);
    }

    [Fact]
    public void PatternStartsAgainAfterTen()
    {
        Make("wave").AddComponent<wave>();
        Play();
        // Pattern 10 with no enemies left and none being made wraps around to 1 on the next frame.
        wave.pattern = 10;
        createobs1.createobs = false;
        createobs1.enemyleft = 0;
        Host.Frame();
        Assert.Equal(1, wave.pattern);
    }

    [Fact]
    public void EnemyChasesFiresFromItsBossmodePointAndDies()
    {
        At(Make("Player", "Player"), 0, 300);
        Make("f3");
        var craft = Copy(Craft<enemy>(1, Shot<bulletenemy>()));
        var points = craft.GetComponent<enemy>().shootpoint;
        createobs1.enemyleft = 1;
        Play();
        Host.Run(1.1f);
        // After 1.1 s the enemy has moved to z 50–60. Bossmode 1 leaves only the middle shoot
        // point (index 1) active, and that point has fired one shot.
        Assert.InRange(craft.transform.position.z, 50, 60);
        Assert.Equal(new[] { false, true, false }, points.Select(p => p.activeSelf));
        Assert.Equal(1, Count("bulletenemy(Clone)"));
        craft.GetComponent<enemy>().lifebar.transform.localScale = new Vector3(0, 1, 1);
        Host.Frame();
        // Emptying the lifebar removes the enemy and lowers enemyleft from 1 to 0.
        Assert.False(craft);
        Assert.Equal(0, createobs1.enemyleft);
    }

    /// <summary>
    /// Life left after one hit. Bossmode 0 dies at once. Bossmode 1 drops to 0.9 from the player or
    /// a pbullet and to 0.5 from a 360blast. Bossmode 2 drops to 0.99 and 0.8. The rows are the
    /// same for enemy and UFO.
    /// </summary>
    [Theory]
    [InlineData(false, 0, "Player", 0)]
    [InlineData(false, 1, "Player", 0.9f)]
    [InlineData(false, 2, "Player", 0.99f)]
    [InlineData(false, 0, "pbullet", 0)]
    [InlineData(false, 1, "pbullet", 0.9f)]
    [InlineData(false, 2, "pbullet", 0.99f)]
    [InlineData(false, 0, "360blast", 0)]
    [InlineData(false, 1, "360blast", 0.5f)]
    [InlineData(false, 2, "360blast", 0.8f)]
    [InlineData(true, 0, "Player", 0)]
    [InlineData(true, 1, "Player", 0.9f)]
    [InlineData(true, 2, "Player", 0.99f)]
    [InlineData(true, 0, "pbullet", 0)]
    [InlineData(true, 1, "pbullet", 0.9f)]
    [InlineData(true, 2, "pbullet", 0.99f)]
    [InlineData(true, 0, "360blast", 0)]
    [InlineData(true, 1, "360blast", 0.5f)]
    [InlineData(true, 2, "360blast", 0.8f)]
    public void HitTakesLifeByBossmodeAndKind(bool ufo, float bossmode, string hit, float life)
    {
        var craft = Copy(ufo ? Craft<UFO>(bossmode) : Craft<enemy>(bossmode));
        var bar = ufo ? craft.GetComponent<UFO>().lifebar : craft.GetComponent<enemy>().lifebar;
        gameOn.score = 0;
        Make("hit", hit, 1, hit == "pbullet");
        Host.Frame();
        Assert.Equal(life, bar.transform.localScale.x, 3);
        // A hit by the player does not score. A pbullet or 360blast hit adds 1 to the score.
        Assert.Equal(hit == "Player" ? 0 : 1, gameOn.score);
    }

    [Fact]
    public void EnemyShotsFlyBurstOnThePlayerVanishOnStonesAndExpire()
    {
        At(Make("Player", "Player", 5), 0, 300);
        At(Make("stone", "stone", 5), 50, 100);
        var prefab = Shot<bulletenemy>();
        var hit = Copy(prefab);
        var stopped = Copy(prefab, 50);
        var missed = Copy(prefab, -100);
        Host.Run(1);
        // Enemy shots move at 200 units a second in z. After 1 s the shot is at z 200 and has not
        // yet reached the player at 300.
        Assert.Equal(200, hit.transform.position.z, 0);
        // The copy made at x 50 starts on the stone and vanishes without a blast.
        Assert.False(stopped);
        Assert.Equal(0, Count("blast(Clone)"));
        Host.Run(0.6f);
        // By 1.6 s the shot has reached the player and burst, leaving exactly one blast.
        Assert.False(hit);
        Assert.Equal(1, Count("blast(Clone)"));
        Host.Run(3.2f);
        // The shot that misses is still there at 4.8 s and gone by 5.1 s, so its lifetime falls
        // between those times.
        Assert.True(missed);
        Host.Run(0.3f);
        Assert.False(missed);
    }

    [Theory]
    [InlineData(0.2f, true)]
    [InlineData(0.8f, false)]
    public void HomingShotStopsSteeringOnceWithin50(float moveAfter, bool turns)
    {
        var target = At(Make("Player"), 0, 120);
        var shot = Copy(Shot<bulletenemy1>());
        Host.Run(moveAfter);
        Assert.Equal(100 * moveAfter, shot.transform.position.z, 0);
        At(target, 200, 120);
        Host.Run(0.3f);
        Assert.Equal(turns, shot.transform.position.x > 1);
    }

    [Fact]
    public void HitsTakeLifeAndNoLifeEndsTheGameAndSavesRecords()
    {
        var jet = Jet(0);
        var on = Play();
        // hurt is the share of life one enemy shot takes: 1 becomes 0.9.
        player.hurt = 0.1f;
        gameOn.score = 5;
        PlayerPrefs.SetFloat("score", 2);
        wave.number = 3;
        wave.pattern = 4;
        createobs1.enemylimit = 6;
        At(Make("shot", "ebullet", 1, true), 0, jet.transform.position.z);
        Host.Frame();
        Assert.Equal(0.9f, jet.lifebar.transform.localScale.x, 3);
        Assert.False(gameOn.GameOver);
        // Touching an enemy ends the game within 0.1 s. That hides the body, shows the game-over
        // screen and saves the score (5 beats the saved 2), wave, pattern and enemylimit.
        At(Make("enemy", "enemy", 1), 0, jet.transform.position.z);
        Host.Run(0.1f);
        Assert.True(gameOn.GameOver);
        Assert.False(jet.jetbody.activeSelf);
        Assert.True(on.GameOverScreen.activeSelf);
        Assert.Equal(new float[] { 5, 3, 4, 6 }, new[] { "score", "wave", "pattern", "enemylimit" }.Select(PlayerPrefs.GetFloat));
        // A shot still in flight scores after the game is over: the best becomes this run's score.
        gameOn.score = 9;
        Host.Run(0.2f);
        Assert.Equal(9, PlayerPrefs.GetFloat("score"));
    }

    /// <summary>
    /// A life pickup adds 0.5 and the total is capped at 1: 0.3 becomes 0.8, 0.8 becomes 1, and 1
    /// stays 1.
    /// </summary>
    [Theory]
    [InlineData(0.3f, 0.8f)]
    [InlineData(0.8f, 1)]
    [InlineData(1, 1)]
    public void LifePickupGivesHalfUpToOne(float before, float after)
    {
        var jet = Jet(0);
        jet.lifebar.transform.localScale = new Vector3(before, 1, 1);
        Make("pickup", "life", 1, true);
        Host.Frame();
        Assert.Equal(after, jet.lifebar.transform.localScale.x, 3);
    }

    [Fact]
    public void OnePickupComesHomesInAndPower3FiresOneBlast()
    {
        // The blast prefab is stored under the key "prefbs/360blaast", and the power-3 pickup must
        // load it through that key.
        Host.assets["prefbs/360blaast"] = Asset(Make("360blast", "360blast", 1));
        Host.assets["prefbs/360blaast"].AddComponent<e>();
        var jet = Jet(0);
        var spawner = At(Make("createpower"), 0, 300);
        // The spawner sits at z 300 with four kind-3 pickups, and only one of them appears at a
        // time.
        spawner.AddComponent<createpower>().stones = Enumerable.Range(0, 4).Select(i => Asset(Pickup(3))).ToArray();
        Make("powers").AddComponent<powers>();
        Play();
        Host.Run(1.1f);
        var pickup = GameObject.Find("power(Clone)");
        Assert.Equal(1, Count("power(Clone)"));
        Host.Run(0.5f);
        // Within 0.5 s the pickup has moved back from z 300 toward the jet.
        Assert.True(pickup.transform.position.z < 270);
        Host.Run(1.5f);
        // When the pickup is collected, power 3 turns off the jet's collider and fires exactly one
        // blast.
        Assert.False(pickup);
        Assert.Equal(3, powers.kind);
        Assert.False(jet.GetComponent<Collider>().enabled);
        Assert.Equal(1, Count("360blast(Clone)"));
        Host.Run(1.5f);
        Assert.Equal(1, Count("360blast(Clone)"));
        // The blast is still counted but Find skips inactive objects, so it remains only as an
        // inactive object. No second blast is made.
        Assert.False(GameObject.Find("360blast(Clone)"));
        Assert.Equal(0, Count("power(Clone)"));
        // The next pickup shows up about 9 s into the run, once the power has ended.
        Host.Run(4.5f);
        Assert.Equal(1, Count("power(Clone)"));
    }

    [Theory]
    [InlineData(0, 5)]
    [InlineData(1, 20)]
    [InlineData(2, 20)]
    [InlineData(3, 5)]
    public void PowerLastsByKindAndKinds2And3MakeTheJetUntouchable(float kind, float seconds)
    {
        createpower.powerup = false;
        Make("powers").AddComponent<powers>();
        var jet = Jet(0);
        Pickup(kind);
        Play();
        Host.Run(seconds - 0.2f);
        Assert.True(powers.poweron);
        // While a power of kind 2 or 3 is on, the jet's collider is off. When any power ends,
        // powerup is set again and the collider comes back on.
        Assert.Equal(kind >= 2, !jet.GetComponent<Collider>().enabled);
        Host.Run(0.4f);
        Assert.False(powers.poweron);
        Assert.True(createpower.powerup);
        Assert.True(jet.GetComponent<Collider>().enabled);
    }

    [Fact]
    public void BossComesEveryTenSeconds()
    {
        Make("createboss").AddComponent<createboss>().boss = new[] { Craft<UFO>(2) };
        Play();
        // There is no boss at 9.9 s, one by 10.1 s and a second by 20.1 s, so spawns come every 10
        // s and earlier ones are not removed.
        Host.Run(9.9f);
        Assert.Equal(0, Count("UFO(Clone)"));
        Host.Run(0.2f);
        Assert.Equal(1, Count("UFO(Clone)"));
        Host.Run(10);
        Assert.Equal(2, Count("UFO(Clone)"));
    }

    [Fact]
    public void SceneryIsSpawnedEveryCreatetimAtRandomPlaces()
    {
        // createtim is static and shared by every scenery spawner here, so setting it to 2 gives
        // them all a 2 s period.
        createobs1.createtim = 2;
        Make("bgloop").AddComponent<bgloop>().bg = Enumerable.Range(0, 4).Select(i => Asset(Make("block"))).ToArray();
        Make("bgloop1").AddComponent<bgloop1>().bg = new[] { Asset(Make("star")) };
        Make("createobs2").AddComponent<createobs2>().stones = Enumerable.Range(0, 5).Select(i => Asset(Make("stone" + i))).ToArray();
        Play();
        Host.Run(2.1f);
        // By 2.1 s each spawner has made one object, and the stones start with stone0.
        Assert.Equal(new[] { 1, 1, 1 }, new[] { "block(Clone)", "star(Clone)", "stone0(Clone)" }.Select(Count));
        Host.Run(8.2f);
        var blocks = Host.objects.Where(o => o.name == "block(Clone)").Select(o => o.transform.position.x).ToList();
        // By 10.3 s there are five blocks, each at its own random x within ±300. There are also
        // five stars, and each of the five stones has appeared once, in order.
        Assert.Equal(5, blocks.Distinct().Count());
        Assert.All(blocks, x => Assert.InRange(x, -300, 300));
        Assert.Equal(5, Count("star(Clone)"));
        Assert.All(Enumerable.Range(0, 5), i => Assert.Equal(1, Count("stone" + i + "(Clone)")));
    }

    [Fact]
    public void HudShowsScoreAndBestAndAHighscoreTextOnceBeaten()
    {
        PlayerPrefs.SetFloat("score", 10);
        gameOn.score = 3;
        var hud = Make("score");
        var text = hud.AddComponent<TextMesh>();
        hud.AddComponent<score>();
        var best = Asset(Make("highscore"));
        best.AddComponent<TextMesh>();
        best.AddComponent<highscore>();
        var spawn = Make("highscore1").AddComponent<highscore1>();
        spawn.highscor = best;
        spawn.pos = Make("pos");
        Host.Run(0.5f);
        // The HUD shows score/best. No highscore object is made while the score of 3 is below the
        // best of 10.
        Assert.Equal("3/10", text.text);
        Assert.Equal(0, Count("highscore(Clone)"));
        gameOn.score = 11;
        Host.Run(0.5f);
        // Once the score (11) passes the best, one highscore copy is made, showing the new score
        // in its text.
        Assert.Equal(1, Count("highscore(Clone)"));
        Assert.Equal("You Made HighScore: 11", GameObject.Find("highscore(Clone)").GetComponent<TextMesh>().text);
    }

    [Theory]
    [InlineData(0, 0.1f)]
    [InlineData(1, 0.05f)]
    [InlineData(2, 0.01f)]
    public void SavedShipIsShownAndSetsTheDamagePerShot(float ship, float hurt)
    {
        PlayerPrefs.SetFloat("playerShip", ship);
        var jets = Make("jets");
        var jet = Children(jets, "jet");
        jets.AddComponent<selectjet1>().jet = jet;
        var ships = Make("ships");
        var shown = Children(ships, "ship");
        ships.AddComponent<playersShip1>().Ships = shown;
        Host.Frame();
        Assert.Equal(hurt, player.hurt);
        // Only the saved index is active, both in the jet list and in the ship preview list.
        var chosen = Enumerable.Range(0, 3).Select(i => i == ship);
        Assert.Equal(chosen, jet.Select(j => j.activeSelf));
        Assert.Equal(chosen, shown.Select(s => s.activeSelf));
    }

    [Fact]
    public void FollowerStops10AwayAndGyroposCopiesXAndY()
    {
        var target = Make("target");
        target.transform.position = new Vector3(30, 5, 100);
        var follower = Make("f3");
        follower.AddComponent<followscript>().followobj = "target";
        var marker = At(Make("marker"), 0, 50);
        marker.AddComponent<gyropos>().b = target;
        Host.Run(2);
        // After 2 s the follower is 9–10 units from the target and matches its height of 5.
        Assert.InRange(Vector3.Distance(follower.transform.position, target.transform.position), 9, 10);
        Assert.Equal(5, follower.transform.position.y);
        // The marker started at z 50 and ends at (30, 5, 0): the target's x and y, with z at 0.
        // The check compares Vector3's string form.
        Assert.Equal("(30, 5, 0)", marker.transform.position.ToString());
    }

    [Fact]
    public void EffectsRemoveSpinAndScroll()
    {
        var spark = Make("spark");
        spark.AddComponent<autodestroy>().tim = 1;
        var stone = Make("stone");
        stone.AddComponent<roll>().dir = new Vector3(0, 90, 0);
        var back = Make("background");
        var look = back.AddComponent<Renderer>();
        back.AddComponent<offset>();
        Host.Run(0.9f);
        // tim 1 keeps the spark alive at 0.9 s and removes it by 1.1 s.
        Assert.True(spark);
        Host.Run(0.2f);
        Assert.False(spark);
        // roll turns at 90° a second, so after 1.1 s the y angle is 99°.
        Assert.Equal(99, stone.transform.eulerAngles.y, 1);
        // The texture's y offset is four times Time.time, so the background scrolls at 4 per
        // second.
        Assert.Equal(Time.time * 4, look.material.mainTextureOffset.y, 3);
    }
}
