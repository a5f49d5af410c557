// The host's part that the engine plays: builds the main menu and the first level in code, in place
// of the engine's scene files (art is a blank placeholder), then plays them from lines of input.
using System;
using System.Linq;

public static class Program {
    public static void Main() {
        // Builders are looked up by level name only when a level is built, so every name must be
        // in Scenes before the first frame. A name missing from Scenes still loads, but as an
        // empty scene.
        UnityEngine.Engine.Scenes["Candyzilla_MainMenu"] = MainMenu;
        UnityEngine.Engine.Scenes["Candyzilla_level_01"] = FirstLevel;
        UnityEngine.Application.LoadLevel("Candyzilla_MainMenu");
        // Engine.Frame builds any pending level near its end, after the Start, Update and OnGUI
        // passes. So this first frame is what makes the menu objects exist before the first Status
        // line.
        UnityEngine.Engine.Frame();
        Status();
        string line;
        // ReadLine gives null at the end of input, which ends the loop. Blank lines are skipped
        // without running a frame or printing a status line.
        while ((line = Console.ReadLine()) != null) {
            if (line.Trim().Length == 0) continue;
            // The limit of four parts keeps any spaces in the last word: "send score SetText hello
            // world" gives send, score, SetText and "hello world". That fourth word becomes the
            // message argument.
            Play(line.Trim().Split(' ', 4));
            Status();
        }
    }

    /// <summary>One line of input, then one frame, or the seconds that wait asks for.</summary>
    public static void Play(string[] words) {
        // One frame by default: Engine.Run rounds 1/60 × 60 to exactly 1 frame.
        float seconds = 1f / 60f;
        UnityEngine.GameObject named = words.Length > 1 ? UnityEngine.GameObject.Find(words[1]) : null;
        // The implicit bool makes a destroyed object count as missing too. An unknown name returns
        // before Run, so no frame passes.
        if (!named && (words[0] == "click" || words[0] == "send")) {
            Console.WriteLine("no object " + words[1]);
            return;
        }
        switch (words[0]) {
            case "click": UnityEngine.Engine.Click(named); break;
            case "hover": UnityEngine.Engine.Hover(named); break;
            // The optional third word is the held value, parsed with the invariant culture so
            // "0.5" reads the same under any locale. It defaults to 1.
            case "hold": UnityEngine.Engine.Hold(words[1], words.Length > 2 ? float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture) : 1f); break;
            case "release": UnityEngine.Engine.Release(words[1]); break;
            // gui and type join the remaining words back with single spaces, so a button label or
            // typed text may contain spaces.
            case "gui": UnityEngine.Engine.ClickGui(string.Join(" ", words.Skip(1))); break;
            case "type": UnityEngine.Engine.Type(string.Join(" ", words.Skip(1))); break;
            case "send": named.SendMessage(words[2], words[3]); break;
            // The wait length replaces the single frame: "wait 2" runs 120 frames. "wait 0.005"
            // rounds 0.3 down to 0 frames and so does nothing.
            case "wait": seconds = float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture); break;
            default: Console.WriteLine("unknown: " + string.Join(" ", words)); return;
        }
        // Every known command ends by running frames, which is what lets it take effect. For
        // example, a key passed to Hold is only seen by GetButtonDown in the next frame.
        UnityEngine.Engine.Run(seconds);
    }

    /// <summary>The loaded level, each GUIText, the debug panel, LIVES and LIFE, and the player.</summary>
    public static void Status() {
        // Only scene components are searched, in the order they were made. Prefab GUITexts such as
        // Continue and pause are never listed; only their copies are.
        var texts = UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.GUIText)).Cast<UnityEngine.GUIText>().Select(t => t.name + "=\"" + t.text + "\"");
        // In a level without a Player-tagged object, such as the menu, the position part of the
        // status line is left out.
        UnityEngine.GameObject player = UnityEngine.GameObject.FindWithTag("Player");
        // LIVES and LIFE are static fields, so they print even on the menu, where no HealthControl
        // exists, and they keep their values across level loads.
        Console.WriteLine("[" + UnityEngine.Application.loadedLevelName + "] " + string.Join(" ", texts) + " | panel: " + string.Join(", ", UnityEngine.Engine.Drawn) + " | LIVES " + HealthControl.LIVES + " LIFE " + HealthControl.LIFE + (player ? " | player " + player.transform.position : ""));
    }

    /// <summary>
    /// Each part is added and woken (Awake, then Main) in the order given, before the caller sets
    /// any fields. Fields set after Make are therefore first visible from Start, which runs in the
    /// next frame.
    /// </summary>
    static UnityEngine.GameObject Make(string name, string tag, float x, float z, params Type[] parts) {
        var made = new UnityEngine.GameObject(name);
        made.tag = tag;
        made.transform.position = new UnityEngine.Vector3(x, 0, z);
        foreach (Type part in parts) made.AddComponent(part);
        return made;
    }

    /// <summary>
    /// A prefab is outside the scene, so its parts are neither woken nor updated. Instantiate
    /// copies them into the scene and wakes the copies.
    /// </summary>
    static UnityEngine.GameObject Prefab(string name, string tag, params Type[] parts) {
        UnityEngine.GameObject made = UnityEngine.Engine.Prefab(name);
        made.tag = tag;
        foreach (Type part in parts) made.AddComponent(part);
        return made;
    }

    static T Part<T>(UnityEngine.GameObject o) where T : UnityEngine.Component {
        // Returns the first component assignable to T, or null when the object has none.
        return (T)o.GetComponent(typeof(T));
    }

    static UnityEngine.GameObject Trigger(string name, string tag, float x, float z, Type script) {
        UnityEngine.GameObject made = Make(name, tag, x, z, typeof(UnityEngine.Collider));
        // isTrigger is set before the script is added, so the script already finds a trigger
        // collider when it wakes. A null script, as for the checkpoint, leaves a tagged trigger
        // with no behaviour.
        Part<UnityEngine.Collider>(made).isTrigger = true;
        if (script != null) made.AddComponent(script);
        return made;
    }

    static void Button(string name, Type script) {
        UnityEngine.GameObject button = Make(name, "Untagged", 0, 0, typeof(UnityEngine.GUITexture), typeof(UnityEngine.AudioSource), script);
        // GetField without binding flags finds public instance fields only. Each button script
        // therefore needs public Over and Normal fields, or SetValue fails on the null it returns.
        script.GetField("Over").SetValue(button.GetComponent(script), new UnityEngine.Texture2D());
        script.GetField("Normal").SetValue(button.GetComponent(script), new UnityEngine.Texture2D());
    }

    public static void MainMenu() {
        Make("Menu", "Untagged", 0, 0, typeof(UnityEngine.Animation));
        Make("pop_how", "Untagged", 0, 0, typeof(UnityEngine.Animation), typeof(popout));
        Make("pop_credit", "Untagged", 0, 0, typeof(UnityEngine.Animation), typeof(popout));
        Make("pop_quality", "Untagged", 0, 0, typeof(UnityEngine.Animation), typeof(popoutquality));
        Button("button_PLAY", typeof(button_PLAY));
        Button("button_HOWTO", typeof(button_HOWTO));
        Button("button_OPTION", typeof(button_OPTION));
        Button("button_CREDITS", typeof(button_CREDITS));
        Button("button_Q_fast", typeof(button_Q_fast));
        Button("button_Q_good", typeof(button_Q_good));
        Button("button_Q_fantastic", typeof(button_Q_fantastic));
        Make("KongregateAPI", "Untagged", 0, 0, typeof(KongregateAPI));
    }

    public static void FirstLevel() {
        UnityEngine.Transform effect = Prefab("particula", "Untagged", typeof(destruindo_audio)).transform;
        UnityEngine.Transform gameoverPrefab = Prefab("gameover", "Untagged", typeof(gameover)).transform;
        UnityEngine.GameObject prompt = Prefab("Continue", "Untagged", typeof(UnityEngine.GUIText), typeof(continue_countDown));
        // These two fields point into the prefab. Instantiate redirects a field that refers to the
        // original's own component, so a copy's numberGui is the copy's GUIText, while gameover
        // still refers to the separate gameover prefab.
        Part<continue_countDown>(prompt).numberGui = Part<UnityEngine.GUIText>(prompt);
        Part<continue_countDown>(prompt).gameover = gameoverPrefab;
        UnityEngine.GameObject overlay = Prefab("pause", "Untagged", typeof(UnityEngine.GUIText));
        Part<UnityEngine.GUIText>(overlay).text = "PAUSED";
        UnityEngine.GameObject shot = Prefab("tiro", "tiro", typeof(UnityEngine.Rigidbody), typeof(UnityEngine.Collider), typeof(destruindo_audio));
        Part<UnityEngine.Collider>(shot).isTrigger = true;
        Part<destruindo_audio>(shot).lifeTime = 1f;

        UnityEngine.GameObject respawn = Make("ReSpawnPoint", "Untagged", 0, 0);
        UnityEngine.GameObject player = Make("candyzilla", "Player", 0, 0, typeof(UnityEngine.Animation), typeof(candyzilla_stats), typeof(moveA), typeof(pulo));
        // The spawn point is placed at world (0, 0, 1) before parenting. The parent setter keeps
        // world position, so with the player at the origin the local offset becomes (0, 0, 1), and
        // it then moves and turns with the player.
        Make("spawnpoint", "Untagged", 0, 1).transform.parent = player.transform;
        candyzilla_stats stats = Part<candyzilla_stats>(player);
        stats.respawn = respawn.transform;
        stats.bulliprefab = shot.transform;
        stats.cuspe = Prefab("cuspe", "Untagged", typeof(destruindo_audio)).transform;
        stats.Continue = prompt.transform;
        stats.gameover = gameoverPrefab;
        Part<pulo>(player).JumpEffect = Prefab("JumpEffect", "Untagged", typeof(destruindo_pulo)).transform;

        UnityEngine.GameObject camera = Make("Main Camera", "MainCamera", 0, -10, typeof(UnityEngine.Camera), typeof(SmoothFollow), typeof(pause));
        Part<SmoothFollow>(camera).target = player.transform;
        Part<pause>(camera).pausegui = overlay.transform;
        // HealthControl sits on the score object. While LIVES is 0 or less, its Update sends
        // doRespawn to the Player-tagged object every frame.
        UnityEngine.GameObject hud = Make("score", "Untagged", 0, 0, typeof(UnityEngine.GUIText), typeof(score), typeof(HealthControl));
        Part<score>(hud).scoreGui = Part<UnityEngine.GUIText>(hud);
        UnityEngine.GameObject tries = Make("vidas", "Untagged", 0, 0, typeof(UnityEngine.GUIText), typeof(vidas));
        Part<vidas>(tries).vidasGui = Part<UnityEngine.GUIText>(tries);

        // All three candies, the cupcake and the hazard share one effect prefab.
        Part<CoinPickup>(Trigger("candy", "Untagged", 0, 2, typeof(CoinPickup))).particula = effect;
        Part<CoinPickup>(Trigger("candy", "Untagged", 3, 6, typeof(CoinPickup))).particula = effect;
        Part<CoinPickup>(Trigger("candy", "Untagged", -3, 6, typeof(CoinPickup))).particula = effect;
        Part<cupcake>(Trigger("cupcake", "Untagged", -6, 4, typeof(cupcake))).particula = effect;
        Part<DestroyOnPlayerTouch>(Trigger("hazard", "Untagged", 6, 4, typeof(DestroyOnPlayerTouch))).particula = effect;
        Trigger("checkpoint", "checkpoint", 0, 4, null);
        Part<gate>(Make("gate", "Untagged", 0, 20, typeof(UnityEngine.Animation), typeof(gate))).count = 30;

        UnityEngine.GameObject chaser = Make("chaser", "Enemy", 0, 9, typeof(UnityEngine.Animation), typeof(UnityEngine.Collider), typeof(enemy_ai_01), typeof(enemyhealt));
        Part<enemy_ai_01>(chaser).moveSpeed = 1;
        Part<enemyhealt>(chaser).fantasmadead = Prefab("fantasmadead", "Untagged").transform;
    }
}
