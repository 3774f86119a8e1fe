// The start: it does the Unity engine's host part for the scripts in src/, on the stand-in engine in
// stubs/UnityEngine. It builds the scenes in code with the field values a scene would set, runs
// frames, feeds the input read from standard input and prints what the screen shows. No game logic
// is here.
using System;
using System.Linq;
using UnityEngine;
using static UnityEngine.Host;

static class Program
{
    /// <summary>
    /// Control setting for the player script, parsed from the first command-line argument; it stays
    /// 0 when none is given and is copied into the player of each newly built game scene.
    /// </summary>
    static float controlNum;

    static void Main(string[] args)
    {
        // float.Parse follows the current culture and throws on text that is not a number, so a
        // bad argument stops the program before any scene loads.
        if (args.Length > 0) controlNum = float.Parse(args[0]);
        // Each entry is a builder that Host.Load runs after clearing every object, so a scene is
        // rebuilt from scratch whenever a script loads it again, for example "game" after a
        // restart.
        Host.scenes["loading"] = () => Make("loading").AddComponent<Loading>();
        Host.scenes["1"] = Menu;
        Host.scenes["records"] = Records;
        Host.scenes["game"] = Game;
        // Load builds the scene at once without running a frame, so the first Show lists the
        // loading objects before any Start or Update has run.
        Host.Load("loading");
        Show("start");
        string line;
        // The loop ends at the end of input or, checked before each read, once a script has called
        // Application.Quit.
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            // Only the first two words count, the command and its argument; further words are
            // ignored, and a blank line is skipped without output.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            var arg = words.Length > 1 ? words[1] : null;
            switch (words[0])
            {
                // Run turns seconds into whole frames of Host.frameTime: with the default 0.02,
                // "run 1" gives 50 frames and "run 0.1" gives 5.
                case "run": Host.Run(float.Parse(arg)); break;
                // The key command replaces what is held: "key LeftArrow" holds only that key until
                // the next key command, and a bare "key" releases all; no frame runs here, so
                // GetKeyDown reports the press only during the next frame that runs.
                case "key":
                    Input.keys.Clear();
                    if (arg != null) Input.keys.Add(Enum.Parse<KeyCode>(arg));
                    break;
                // A bare "mouse" releases the button; with a number the button is held at that x,
                // with y and z set to 0.
                case "mouse":
                    Input.mouse = arg != null;
                    if (arg != null) Input.mousePosition = new Vector3(float.Parse(arg), 0, 0);
                    break;
                // The tilt stays set through every later frame until the next tilt command.
                case "tilt": Input.acceleration = new Vector3(float.Parse(arg), 0, 0); break;
                case "press": Press(arg, "OnMouseDown"); break;
                case "release": Press(arg, "OnMouseUp"); break;
                case "click": Press(arg, "OnMouseDown", "OnMouseUp"); break;
                // The continue skips the Show at the end of the loop, so an unknown command prints
                // only this message.
                default:
                    Console.WriteLine($"unknown command: {line}");
                    continue;
            }
            Show(line);
        }
    }

    // The mouse messages go to the named object, then one frame runs.
    static void Press(string name, params string[] messages)
    {
        // Find looks only at objects active in the scene, so prefabs and objects under an inactive
        // parent cannot be pressed; with no argument the name searched for is empty.
        var go = GameObject.Find(name ?? "");
        // Each message goes to every behaviour on the named object only, not to its children;
        // click sends both messages before the single frame.
        if (go == null) Console.WriteLine($"no object named {name}");
        else foreach (var m in messages) Host.Send(go, m);
        // The frame runs even when no object was found, so every press, release or click advances
        // time by one frame.
        Host.Frame();
    }

    static void Show(string command)
    {
        // Only objects active in the hierarchy are listed; prefabs taken out with Asset never
        // appear.
        var live = Host.objects.Where(o => o.activeInHierarchy).ToList();
        var texts = live.Select(o => o.GetComponent<TextMesh>()).Where(t => t != null).Select(t => $"\"{t.text}\"");
        // Objects sharing a name are grouped in first-seen order, so two live "bullet(Clone)"
        // objects print as "bullet(Clone) x2".
        var names = live.GroupBy(o => o.name).Select(g => g.Count() > 1 ? $"{g.Key} x{g.Count()}" : g.Key);
        var line = $"> {command} | scene {Host.scene} | text {string.Join(", ", texts)} | objects {string.Join(", ", names)}";
        // The player part is added only while an active object named Player carries a player
        // script; Find returns the first such object in scene order.
        var jet = GameObject.Find("Player")?.GetComponent<player>();
        if (jet != null)
            line += $" | Player at {jet.transform.position} body {jet.jetbody.transform.eulerAngles.z:0.#} life {jet.lifebar.transform.localScale.x:0.##}";
        // Unset records print as 0, since GetFloat gives 0 for a missing key.
        var records = new[] { "score", "wave", "pattern", "enemylimit", "playerShip" }.Select(k => $"{k} {PlayerPrefs.GetFloat(k)}");
        Console.WriteLine(line + " | records " + string.Join(", ", records));
    }

    /// <summary>
    /// At sets the world position to (0, 0, z); for objects without a parent this is also the local
    /// position.
    /// </summary>
    static GameObject At(GameObject go, float z)
    {
        go.transform.position = new Vector3(0, 0, z);
        return go;
    }

    /// <summary>
    /// Button makes an object with a Renderer, optionally under a parent; the press, release and
    /// click commands reach its scripts through their mouse messages.
    /// </summary>
    static GameObject Button(string name, GameObject parent = null)
    {
        var go = Make(name, parent: parent);
        go.AddComponent<Renderer>();
        return go;
    }

    /// <summary>
    /// Always three children named prefix plus 0, 1 and 2 (for example ship0, ship1, ship2),
    /// returned in that order.
    /// </summary>
    static GameObject[] Children(GameObject parent, string prefix) =>
        Enumerable.Range(0, 3).Select(i => Make(prefix + i, parent: parent)).ToArray();

    static void Menu()
    {
        // Each goScene lev names a key of Host.scenes, such as "game", "records" or "1".
        Button("play").AddComponent<goScene>().lev = "game";
        Button("next").AddComponent<selectPlayer>().playernumber = 1;
        Button("prev").AddComponent<selectPlayer>().playernumber = 2;
        Button("mode1").AddComponent<selectmode>().modenum = 1;
        Button("mode2").AddComponent<selectmode>().modenum = 2;
        Button("records").AddComponent<goScene>().lev = "records";
        Button("demo").AddComponent<demoscore>();
        var ships = Make("ships");
        ships.AddComponent<playersShip>().Ships = Children(ships, "ship");
        var jets = Make("jets");
        jets.AddComponent<selectjet>().jet = Children(jets, "jet");
        Make("selectcontrols").AddComponent<selectcontrols>();
        Make("quit").AddComponent<quit>();
    }

    static void Records()
    {
        Make("deletedata").AddComponent<deletedata>();
        Button("back").AddComponent<goScene>().lev = "1";
    }

    static void Game()
    {
        // Asset removes the object from the scene, so blast only serves as a template for clones;
        // components added after Asset still belong to it and are copied into each clone.
        var blast = Asset(Make("blast"));
        blast.AddComponent<autodestroy>().tim = 0.5f;

        var life = Make("life");
        // The player ship is a live object with a radius-5 non-trigger collider and a Rigidbody;
        // its body and gun are children, so they follow its transform, while the life object is
        // not.
        var ship = Make("Player", tag: "Player", radius: 5);
        ship.AddComponent<Rigidbody>();
        var body = Make("body", parent: ship);
        var pilot = ship.AddComponent<player>();
        pilot.lifebar = life;
        pilot.jetbody = body;
        pilot.control_num = controlNum;
        // When a bullet is cloned its blast field still points at the blast prefab, because Clone
        // remaps only references into the copied hierarchy.
        var bullet = Asset(Make("bullet", tag: "pbullet", radius: 2, trigger: true));
        bullet.AddComponent<bullet1>().blast = blast;
        Make("gun", parent: ship).AddComponent<gunshoot>().bullet = bullet;
        var jets = Make("jets", parent: body);
        jets.AddComponent<selectjet1>().jet = Children(jets, "jet");
        var ships = Make("ships", parent: body);
        ships.AddComponent<playersShip1>().Ships = Children(ships, "ship");
        Make("f3").AddComponent<followscript>().followobj = "Player";

        // The again and menu buttons are children of the game over object, so Find reaches them
        // only while it is active.
        var over = Make("game over");
        over.AddComponent<TextMesh>().text = "game over";
        Button("again", over).AddComponent<goScene>().lev = "game";
        Button("menu", over).AddComponent<goScene>().lev = "1";
        var tap = Make("tap to start");
        tap.AddComponent<TextMesh>().text = "tap to start";
        var on = Make("gameOn").AddComponent<gameOn>();
        on.GameOverScreen = over;
        on.Gamestart = tap;
        Make("wave").AddComponent<wave>();

        var straight = Asset(Make("bulletenemy", tag: "ebullet", radius: 2, trigger: true));
        straight.AddComponent<bulletenemy>().blast = blast;
        var homing = Asset(Make("bulletenemy1", tag: "ebullet", radius: 2, trigger: true));
        homing.AddComponent<bulletenemy1>().blast = blast;
        // Craft gives shoot point i the bullet shots[i], so shoot0 and shoot2 fire the straight
        // bullet and shoot1 the homing one.
        var shots = new[] { straight, homing, straight };
        // Twelve enemy prefabs: indices 0 to 7 get bossmode 0 and 8 to 11 get bossmode 1.
        Make("createobs1").AddComponent<createobs1>().stones = Enumerable.Range(0, 12).Select(i => Craft("enemy", shots, (go, bar, points) =>
        {
            var s = go.AddComponent<enemy>();
            s.lifebar = bar;
            s.shootpoint = points;
            s.bossmode = i < 8 ? 0 : 1;
        })).ToArray();
        At(Make("createboss"), 300).AddComponent<createboss>().boss = new[] { Craft("UFO", shots, (go, bar, points) =>
        {
            var s = go.AddComponent<UFO>();
            s.lifebar = bar;
            s.shootpoint = points;
            s.bossmode = 2;
        }) };

        // Four power prefabs whose power_num equals their index; only power0 is tagged life.
        At(Make("createpower"), 200).AddComponent<createpower>().stones = Enumerable.Range(0, 4).Select(i =>
        {
            var go = Make("power" + i, tag: i == 0 ? "life" : "Untagged", radius: 4, trigger: true);
            var s = go.AddComponent<getpower>();
            s.power_num = i;
            s.blast = blast;
            return Asset(go);
        }).ToArray();
        Make("powers").AddComponent<powers>();
        var ring = Make("360blast", tag: "360blast", radius: 1);
        ring.AddComponent<e>();
        // Registering the ring under this path makes Resources.Load return it instead of a blank
        // placeholder object.
        Host.assets["prefbs/360blaast"] = Asset(ring);

        var hud = Make("score");
        hud.AddComponent<TextMesh>();
        hud.AddComponent<score>();
        var best = Asset(Make("highscore"));
        best.AddComponent<TextMesh>();
        best.AddComponent<highscore>();
        var spawn = Make("highscore1").AddComponent<highscore1>();
        spawn.highscor = best;
        spawn.pos = Make("pos");

        At(Make("bgloop"), 400).AddComponent<bgloop>().bg = Enumerable.Range(0, 4).Select(i => Asset(Make("block" + i, tag: "block", radius: 10))).ToArray();
        var star = Make("star", radius: 4, trigger: true);
        var get = star.AddComponent<getstar>();
        get.power_num = 1;
        get.blast = blast;
        At(Make("bgloop1"), 300).AddComponent<bgloop1>().bg = new[] { Asset(star) };
        // Five stone prefabs, each given a roll and an autodestroy with tim 20.
        At(Make("createobs2"), 500).AddComponent<createobs2>().stones = Enumerable.Range(0, 5).Select(i =>
        {
            var go = Make("stone" + i, tag: "stone", radius: 8);
            go.AddComponent<roll>().dir = new Vector3(0, 30, 90);
            go.AddComponent<autodestroy>().tim = 20;
            return Asset(go);
        }).ToArray();
        var back = Make("background");
        back.AddComponent<Renderer>();
        back.AddComponent<offset>();
        // gyropos gets the live Player object, not a prefab.
        Make("marker").AddComponent<gyropos>().b = ship;
        Make("quit").AddComponent<quit>();
    }

    static GameObject Craft(string name, GameObject[] shots, Action<GameObject, GameObject, GameObject[]> script)
    {
        // Craft builds an enemy prefab with tag enemy, a radius-6 collider, a Rigidbody, three
        // shoot points and a lifebar child; the callback adds the enemy's own script once those
        // children exist, so it can be handed them.
        var go = Make(name, tag: "enemy", radius: 6);
        go.AddComponent<Rigidbody>();
        var points = Enumerable.Range(0, 3).Select(i =>
        {
            var point = Make("shoot" + i, parent: go);
            point.AddComponent<enemyshoot>().bullet = shots[i];
            return point;
        }).ToArray();
        script(go, Make("lifebar", parent: go), points);
        // Asset comes last so the children made above leave the scene along with the enemy.
        return Asset(go);
    }
}
