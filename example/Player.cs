/*
 * Runs the game's scenes from text commands on the console. Main builds a Player, whose
 * constructor registers the scene-building methods as build settings, then loads scene 0 and reads
 * commands until input ends. Each scene method starts with Begin, which clears the list of buttons
 * not yet wired and creates the ads object. It then makes sprites, sounds, particles, drop areas
 * and buttons, and calls Script after its buttons, so those buttons send to the new script's
 * object. Execute turns each command into Engine calls, and every pointer action is followed by
 * exactly one frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Does the Unity player's part and no more: the build settings, each scene's named objects (as
/// the editor's scenes would hold them) and the player's touches, read as commands.
/// </summary>
public class Player
{
    /// <summary>
    /// Buttons made since the last Begin or Script call. Script gives each of them that still has
    /// no target its object. Buttons made after Script, such as Story1's hold buttons, stay listed
    /// until the next Begin clears them.
    /// </summary>
    readonly List<tk2dButton> unwired = new List<tk2dButton>();

    public Player()
    {
        // The order fixes the build index: MainMenu is 0, Story1 is 1, and so on to Loading at 16.
        // Each method group becomes an Action bound to this instance, and Engine.LoadLevel(n)
        // calls the nth one.
        Engine.SetBuildSettings(MainMenu, Story1, Story2, WoolRefinement, CuttingWool, WoolPressing, Cutting,
            Whitner, Shading, Painting, Freezing, Sewing, PutOnTable, Designing, Packing, Delivery, Loading);
    }

    public static void Main()
    {
        Player player = new Player();
        // Scene 0 must be built before Run, so that the first command already finds the main
        // menu's objects. Loading builds them at once but runs no frame, so no Start method has
        // run yet.
        player.Start();
        player.Run(Console.In);
    }

    public void Start() { Engine.LoadLevel(0); }

    public void Run(TextReader input)
    {
        // Reads until ReadLine returns null at the end of input. Each line is executed before the
        // next is read, so a wait finishes its frames first.
        for (string line; (line = input.ReadLine()) != null;) Execute(line);
    }

    /// <summary>wait S, tap NAME, press NAME, move X Y, release, show NAME or load N.</summary>
    public void Execute(string command)
    {
        // RemoveEmptyEntries drops the gaps left by repeated spaces, so "  tap   play " gives the
        // words "tap" and "play".
        string[] words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // A command without an argument gets an empty argument. wait and load then fail to parse
        // it and throw, and nothing here catches that.
        string arg = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            // Runs round(S × 60) frames; "wait 0.5" is 30 frames of 1/60 s.
            case "wait": Engine.Run(Number(arg)); return;
            // Builds the scene without running a frame; the new scene's Start methods run in the
            // next step.
            case "load": Engine.LoadLevel(int.Parse(arg)); return;
            case "show": Show(arg); return;
            // Reads words[2] directly, so a move with one number throws. It only moves the
            // pointer; a held object gets OnMouseDrag during the frame this runs.
            case "move": Engine.PointerMove(Number(arg), Number(words[2])); Engine.Step(); return;
            case "release": Engine.PointerUp(); Engine.Step(); return;
            case "press":
            case "tap":
                // Find sees only active objects, so a hidden or deactivated button is reported as
                // missing.
                GameObject target = GameObject.Find(arg);
                if (target == null)
                {
                    Console.WriteLine("no " + arg + " to " + words[0]);
                    return;
                }
                // Both commands press for one frame. A press then stays held for later move and
                // release commands, while a tap releases on a second frame, giving OnMouseDown on
                // the first frame and OnMouseUp on the next.
                Engine.PointerDown(target);
                Engine.Step();
                if (words[0] == "press") return;
                Engine.PointerUp();
                Engine.Step();
                return;
            default: Console.WriteLine("unknown command: " + command); return;
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same on a machine whose decimal separator is a
    /// comma.
    /// </summary>
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    static void Show(string name)
    {
        // Unlike GameObject.Find, this walks every object, inactive ones included, and reports the
        // first of that name.
        foreach (GameObject go in Engine.Objects)
        {
            if (go.name != name) continue;
            string text = name + ": position " + go.transform.position + " scale " + go.transform.localScale
                + (go.activeInHierarchy ? " active" : " inactive");
            tk2dSprite sprite = go.GetComponent<tk2dSprite>();
            // Up to three decimals without trailing zeros: an alpha of 0.25 prints "0.25", and 1
            // prints "1".
            if (sprite != null) text += string.Format(CultureInfo.InvariantCulture, ", alpha {0:0.###}", sprite.color.a);
            if (sprite != null && sprite.CurrentSpriteName != null) text += ", sprite " + sprite.CurrentSpriteName;
            tk2dButton button = go.GetComponent<tk2dButton>();
            if (button != null) text += button.enabled ? ", button enabled" : ", button disabled";
            Console.WriteLine(text);
            return;
        }
        Console.WriteLine("no " + name + " in this scene");
    }

    // ---- scene parts ----

    /// <summary>Prints the scene, then creates first the object with AdsScript and its ad ids.</summary>
    void Begin(string scripts)
    {
        // Engine.LoadLevel sets loadedLevel before it calls the builder, so this prints the index
        // being built.
        Console.WriteLine("scene " + Application.loadedLevel + ": " + scripts);
        // Clearing here keeps buttons left over from the previous scene from being wired to this
        // scene's script.
        unwired.Clear();
        AdsScript ads = new GameObject("ads").AddComponent<AdsScript>();
        ads.AdmobBanner = "admob-banner";
        ads.AdmobInterstitial = "admob-interstitial";
        ads.LeadboltAlert = "leadbolt-alert";
        ads.LeadboltInterstitial = "leadbolt-interstitial";
    }

    static GameObject Make(string name, float x, float y, float scale)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        // The z scale stays 1. A scale of 0, as used for the logo, play and rate, leaves the
        // object active but shrunk to nothing.
        go.transform.localScale = new Vector3(scale, scale, 1);
        return go;
    }

    static void Sounds(params string[] names)
    {
        // Sounds and particles sit at the origin with scale 1; they matter only by name and
        // component.
        foreach (string name in names) Make(name, 0, 0, 1).AddComponent<AudioSource>();
    }

    static void Particles(params string[] names)
    {
        foreach (string name in names) Make(name, 0, 0, 1).AddComponent<ParticleSystem>();
    }

    static GameObject Sprite(string name, float x = 0, float y = 0, float scale = 1, float alpha = 1)
    {
        GameObject go = Make(name, x, y, scale);
        // A white tint with the given alpha. An alpha of 0, as for the sheep and w1 to w3 in
        // CuttingWool, leaves the sprite active but invisible.
        go.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
        return go;
    }

    static void Sprites(params string[] names)
    {
        foreach (string name in names) Sprite(name);
    }

    /// <summary>A sprite with a collider and a button sending its own name to the scene's script.</summary>
    tk2dButton Button(string name, float x, float y, float scale = 1, bool enabled = false, string message = null)
    {
        GameObject go = Sprite(name, x, y, scale);
        go.AddComponent<BoxCollider2D>();
        tk2dButton button = go.AddComponent<tk2dButton>();
        // A null message falls back to the object's name. Freezing's machine passes "btn" and Hold
        // passes an empty message instead.
        button.messageName = message ?? name;
        // Buttons start disabled unless a caller passes true; only the hold buttons and Delivery's
        // three end buttons do.
        button.enabled = enabled;
        unwired.Add(button);
        return button;
    }

    /// <summary>A drop area: its renderer's bounds are the box that a piece must reach.</summary>
    static void Area(string name, float x, float y, float width, float height)
    {
        // The size gives the renderer's bounds centred on the position. Story1's rct1 is 4 by 2
        // around (-6, 0), so it spans x from -8 to -4 and y from -1 to 1.
        Make(name, x, y, 1).AddComponent<MeshRenderer>().size = new Vector3(width, height, 1);
    }

    /// <summary>A drop hint, hidden: by its renderer, or else by scale 0.</summary>
    static void Hint(string name, bool byRenderer = false)
    {
        // Either way the hint starts unseen: with byRenderer it has scale 1 and a disabled
        // renderer, otherwise scale 0 and an enabled renderer.
        GameObject go = Make(name, 0, 0, byRenderer ? 1 : 0);
        go.AddComponent<MeshRenderer>().enabled = !byRenderer;
    }

    /// <summary>"next" at alpha 0 and disabled, and what the celebration plays.</summary>
    void Celebration()
    {
        Sounds("task_s", "jadoSound", "dustSound");
        Particles("taskparticles");
        // "next" sits at (6, -3.5) and starts disabled. Its alpha is set to 0 after Button has
        // made it at alpha 1.
        Button("next", 6, -3.5f).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
    }

    /// <summary>The scene's script on an object of that name; the scene's buttons send to it.</summary>
    T Script<T>(string objectName) where T : MonoBehaviour
    {
        T script = new GameObject(objectName).AddComponent<T>();
        // Only targetless buttons are wired, so a button whose targetObject is already set keeps
        // it.
        foreach (tk2dButton button in unwired)
            if (button.targetObject == null) button.targetObject = script.gameObject;
        unwired.Clear();
        return script;
    }

    static void Pieces(string prefix, int count, float x, float y, float step)
    {
        // Names run from prefix1 to prefixN. For example, Pieces("s", 6, -7, -3.5, 1.5) puts s1 at
        // x -7 and each later piece 1.5 further right, up to s6 at x 0.5.
        for (int i = 1; i <= count; i++) Sprite(prefix + i, x + step * (i - 1), y);
    }

    // ---- the build settings ----

    void MainMenu()
    {
        Begin("main_menu");
        Sounds("dust_s", "jado_s", "logo_s", "man_s", "play_s", "rate_s", "swish_ding");
        Sprite("logo", 0, 2, 0);
        Sprite("man", -10, 0);
        Button("play", 0, -1, 0);
        Button("rate", 3, -3, 0);
        Script<main_menu>("main_menu");
    }

    void Story1()
    {
        Begin("story1, truck_move");
        Sounds("leaveSound", "sheepSound", "swish_ding", "truck_s", "pick", "drop");
        Celebration();
        Pieces("s", 6, -7, -3.5f, 1.5f);
        // The entry at index n is the pen holding n sheep, from "empty pen" at 0 to "6 sheep" at
        // 6.
        Sprite("s11", -4, 2, 0).GetComponent<tk2dSprite>().Collection.spriteNames =
            new[] { "empty pen", "1 sheep", "2 sheep", "3 sheep", "4 sheep", "5 sheep", "6 sheep" };
        Sprites("t1", "t2");
        Area("rct1", -6, 0, 4, 2);
        Hint("ind_truck");
        // Script comes before the truck and the hold buttons, so those buttons are not wired to
        // story1. Hold points them at the truck instead.
        story1 story = Script<story1>("story1");
        GameObject truck = Sprite("truck", -6, 0);
        truck.AddComponent<truck_move>();
        story.move = Hold("move", "press", "unpress", truck);
        story.back = Hold("back", "back_press", "back_unpress", truck);
    }

    GameObject Hold(string name, string press, string release, GameObject target)
    {
        // The position follows the name: "move" goes at x 4 and "back" at x -4. The button is
        // enabled and gets an empty message, with separate pressed and released messages sent to
        // the target.
        tk2dButton button = Button(name, name == "move" ? 4 : -4, -2, 1, true, "");
        button.pressedMessageName = press;
        button.releasedMessageName = release;
        button.targetObject = target;
        return button.gameObject;
    }

    void Story2()
    {
        Begin("story2");
        Sounds("truck_s");
        Sprites("t1", "t2");
        Sprite("truck", -9, 0);
        Script<story2>("story2");
    }

    void WoolRefinement()
    {
        Begin("wool_refinment");
        Sounds("gasLeakSound", "leaveSound", "swishSound", "pick", "drop");
        Particles("dust");
        Celebration();
        Sprites("bar", "machine", "w1", "w2", "w3");
        // The x position is 1.5i - 7.5, so w11, w22 and w33 land at -6, -4.5 and -3.
        for (int i = 1; i <= 3; i++) Sprite("w" + i + i, 1.5f * i - 7.5f, -3);
        Area("rct1", 2.5f, 1.2f, 3, 2);
        Hint("ind_machine");
        Script<wool_refinment>("wool_refinement");
    }

    void CuttingWool()
    {
        Begin("cutting_wool");
        Sounds("leaveSound", "swishSound", "swish_ding", "cutter_s", "star_s", "pick", "drop");
        Particles("wool_p", "dust");
        Celebration();
        Sprite("cutter", 3.04f, -1.677f);
        Sprite("bucket", 10, -2.34f);
        Sprite("wool_sheep", -2, 0);
        Sprite("sheep", -2, 0, 1, 0);
        // w1, w2 and w3 land at x -3, -2 and -1, all invisible with alpha 0.
        for (int i = 1; i <= 3; i++) Sprite("w" + i, i - 4, 0.5f, 1, 0);
        Area("rct", -2, 0, 4, 3);
        Area("rct1", 3.1f, -2.34f, 2, 1.5f);
        Hint("ind_cutter", true);
        Hint("ind_bucket", true);
        Script<cutting_wool>("cutting_wool");
    }

    void WoolPressing()
    {
        Begin("wool_pressing");
        Sounds("gasLeakSound", "machineSound", "rushAirSound");
        Particles("dust", "wool1_p", "wool2_p");
        Celebration();
        // The machine runs from the scene's start (play on awake); the script only stops it.
        foreach (string sound in new[] { "gasLeakSound", "machineSound", "rushAirSound" }) GameObject.Find(sound).GetComponent<AudioSource>().Play();
        GameObject.Find("dust").GetComponent<ParticleSystem>().Play();
        Sprites("bar", "machine", "w1", "w2", "w3", "w11", "w22", "w33");
        Script<wool_pressing>("wool_pressing");
    }

    void Cutting()
    {
        Begin("cutting");
        Sounds("machineSound", "machineSound1", "pick", "railSound");
        Celebration();
        Sprites("bar", "cutted_bar1", "liver", "wheel");
        Sprite("bar1", -9, -1.31f);
        Sprite("machine", 0.101f, 3.07f);
        Sprite("pes", 0, 0, 0);
        Button("handle", 4, -2);
        Script<cutting>("cutting");
    }

    void Whitner()
    {
        Begin("whitner");
        Sounds("machineSound", "pick", "railSound", "roboticSound");
        Celebration();
        Sprites("bar", "liver", "wheel");
        Sprite("machine", -3.09f, 2.51f);
        // The hats are made at their world x (slot - 12) and then parented. Parenting keeps the
        // world position, so h1 at world x -15.09 gets a local x of -3.09, its slot.
        Transform hats = Sprite("hats", -12, 0).transform;
        float[] slots = { -3.09f, -1, 1.08f, 3.1f };
        for (int i = 1; i <= 4; i++)
        {
            Sprite("h" + i, slots[i - 1] - 12, -1).transform.parent = hats;
            // Each hat's white version sits at the same place with scale 0.
            Sprite("h" + i + "_white", slots[i - 1] - 12, -1, 0).transform.parent = hats;
        }
        Button("handle", 5, -2);
        Script<whitner>("whitner");
    }

    void Shading()
    {
        Begin("shading");
        Sounds("machineSound", "pick", "railSound");
        Celebration();
        Sprites("bar", "machine", "small_wheel", "wheel");
        for (int i = 1; i <= 3; i++)
        {
            // All three pes pieces start at (-9, -1), and each shade starts at (0.1, -1) with
            // scale 0.
            Sprite("pes" + i, -9, -1);
            Sprite("shade" + i, 0.1f, -1, 0);
        }
        Button("handle", 1.29f, -0.29f);
        Script<shading>("shading");
    }

    void Painting()
    {
        Begin("painting");
        Sounds("swish_ding");
        Celebration();
        Sprite("bar1", 0, 2, 0);
        Sprite("bar2", 0, 1, 0);
        Sprite("pes", 0, -1, 0);
        foreach (string colour in new[] { "black", "red", "pink" })
        {
            // The x position follows the colour: black at -3, red at 0 and pink at 3, each at
            // scale 0.
            Button(colour, colour == "black" ? -3 : colour == "red" ? 0 : 3, 2, 0);
            Sprite(colour + "_pes", 0, -1, 0);
        }
        Script<painting>("painting");
    }

    void Freezing()
    {
        Begin("freezing");
        Sounds("pick", "railSound", "smoke_s");
        Particles("smoke1", "smoke2");
        Celebration();
        Sprite("bar");
        foreach (string colour in new[] { "black", "red", "pink" }) Sprite(colour, -11, -1);
        // The machine's button sends "btn" rather than its own name.
        Button("machine", -2.99f, 3.53f, 1, false, "btn");
        Script<freezing>("freezing");
    }

    void Sewing()
    {
        Begin("sewing");
        Sounds("machineSound", "sewingSound");
        Celebration();
        Sprites("black", "red", "pink", "needle");
        Sprite("machine", 0, 1.17f);
        foreach (string path in new[] { "path", "path1", "path2" }) Sprite(path, 0, -1, 0);
        Script<sewing>("sewing");
    }

    /// <summary>Scenes 12 and 14: the hats off to the left and each colour's pieces 1 to 3.</summary>
    void HatsAndPieces()
    {
        Sprite("bar");
        foreach (string colour in new[] { "black", "red", "pink" })
        {
            Sprite(colour + "_hat", -12, 0);
            // Each colour's pieces take the same row: x -5, -3.5 and -2 at y -3.5.
            Pieces(colour, 3, -5, -3.5f, 1.5f);
        }
    }

    void PutOnTable()
    {
        Begin("put_on_table");
        Sounds("leaveSound", "railSound", "pick", "drop");
        Celebration();
        HatsAndPieces();
        Area("rct1", 3.2f, -0.85f, 3, 1.5f);
        Hint("ind_hat");
        Script<put_on_table>("put_on_table");
    }

    void Designing()
    {
        Begin("designing");
        Sounds("drop", "swishSound", "swish_ding");
        Celebration();
        foreach (string colour in new[] { "black", "red", "pink" })
        {
            Sprite(colour, 0, 0, 0);
            // All the _d buttons, and black_d1 after them, are stacked at (2.26, 5).
            Button(colour + "_d", 2.26f, 5);
        }
        Button("black_d1", 2.26f, 5);
        Script<designing>("designing");
    }

    void Packing()
    {
        Begin("packing");
        Sounds("swishSound", "tadaSound", "pick", "drop");
        Celebration();
        HatsAndPieces();
        Sprite("box", 5, -2);
        Sprite("close_box", 5, -2, 0);
        Area("rct1", 5, -2, 3, 2);
        Hint("ind_box");
        Script<packing>("packing");
    }

    void Delivery()
    {
        Begin("delivery");
        Sounds("task_s", "jadoSound", "dustSound", "leaveSound", "swishSound", "swish_ding", "pick", "drop");
        Particles("taskparticles");
        // b1 to b6 run from x -6.5 in steps of 1.2: -6.5, -5.3, -4.1, -2.9, -1.7 and -0.5.
        Pieces("b", 6, -6.5f, -3.5f, 1.2f);
        Area("rct1", 2.05f, -0.442f, 3, 2);
        Hint("ind_box");
        // The three end buttons start enabled, placed off to the left at x -12.
        Button("replay", -12, -0.67f, 1, true);
        Button("home", -12, 1.24f, 1, true);
        Button("rate", -12, 0.4f, 1, true);
        Script<delivery>("delivery");
    }

    void Loading()
    {
        Begin("loadingScript");
        // This overrides Sprite's uniform scale with an x scale of 0, so the bar starts with no
        // width.
        Sprite("progressBar", 0, -3).transform.localScale = new Vector3(0, 1, 1);
        Script<loadingScript>("loadingScript");
    }
}
