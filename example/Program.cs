// The host: plays the engine's part for the game. It sets the device from its options, builds the
// scenes, runs the frames and takes the player's actions as typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;

static partial class Program
{
    static int Main(string[] args)
    {
        // The invariant culture keeps number parsing and printed vectors the same on every
        // machine, so "0.5" parses whatever the locale.
        CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                // args[++i] takes the next argument as the value. A flag given last with no value
                // throws, and so does Enum.Parse on an unknown name.
                case "--platform": Application.platform = Enum.Parse<RuntimePlatform>(args[++i]); break;
                case "--offline": Application.internetReachability = NetworkReachability.NotReachable; break;
                case "--ads": Advertisement.outcome = Enum.Parse<ShowResult>(args[++i]); break;
                case "--screen":
                    // For example, "--screen 800x600" splits into a width of 800 and a height of
                    // 600.
                    string[] tamaño = args[++i].Split('x');
                    Screen.width = int.Parse(tamaño[0]);
                    Screen.height = int.Parse(tamaño[1]);
                    break;
                case "--prefs": PlayerPrefs.Open(args[++i]); break;
                case "--seed": UnityEngine.Random.InitState(int.Parse(args[++i])); break;
                default:
                    // Any other argument ends the run with code 2, before any scene is built.
                    Console.Error.WriteLine("usage: example [--platform NAME] [--offline] [--ads Finished|Skipped|Failed] [--screen WxH] [--prefs FILE] [--seed N]");
                    return 2;
            }
        }
        Engine.Builders["MenuPrincipal"] = MenuPrincipal.Construir;
        Engine.Builders["1"] = Nivel.Construir;
        // Both builders are registered before the first load; the menu then gets one frame before
        // the first command is read.
        Engine.LoadScene("MenuPrincipal");
        Engine.Frame();
        string linea;
        // Reading stops at the end of input, or once the game quits, for example after a quit
        // command.
        while (!Application.isQuitting && (linea = Console.ReadLine()) != null)
            Comando(linea.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        Application.Quit();
        return 0;
    }

    /// <summary>A scene that loads gets its first frame before the player can act in it.</summary>
    static void Frames(int cuantos)
    {
        for (int i = 0; i < cuantos && !Application.isQuitting; i++)
        {
            int cargadas = Engine.ScenesLoaded;
            Engine.Frame();
            // A load during the frame shows as a change in ScenesLoaded, and the extra frame gives
            // the new scene its first frame. With a 0.02 s step, for example, "wait 0.5" asks for
            // 25 such steps.
            if (Engine.ScenesLoaded != cargadas && !Application.isQuitting) Engine.Frame();
        }
    }

    static float Numero(string texto) => float.Parse(texto, CultureInfo.InvariantCulture);

    static void Comando(string[] p)
    {
        if (p.Length == 0) return;
        // Blank lines are skipped; every other command is echoed first, so each command's output
        // follows its own input line.
        Console.WriteLine("> " + string.Join(" ", p));
        switch (p[0])
        {
            case "click": Click(p[1]); break;
            // A missing argument, such as "tap 10" with no y, throws. The seconds default to 0.
            case "tap": Tap(Numero(p[1]), Numero(p[2]), p.Length > 3 ? Numero(p[3]) : 0f); break;
            case "axis": Input.SetAxis("Vertical", Numero(p[1])); break;
            case "tilt": Input.acceleration = new Vector3(0f, Numero(p[1]), 0f); break;
            case "key":
                KeyCode tecla = Enum.Parse<KeyCode>(p[1]);
                Input.SetKey(tecla, true);
                // The key is down for exactly one frame and then released.
                Frames(1);
                Input.SetKey(tecla, false);
                break;
            case "wait": Frames((int)Math.Round(Numero(p[1]) / Time.fixedDeltaTime)); break;
            case "hit": Hit(p[1], p[2], p.Length > 3 ? int.Parse(p[3]) : 1); break;
            case "show":
                // ToList collects the matches before printing; an object matches by name or by
                // tag.
                foreach (GameObject g in Engine.Scene.Where(g => g.name == p[1] || g.tag == p[1]).ToList()) Console.WriteLine(Describir(g));
                break;
            case "prefs":
                foreach (string clave in p.Skip(1))
                    Console.WriteLine(clave + " = " + Convert.ToString(PlayerPrefs.Value(clave) ?? "(none)", CultureInfo.InvariantCulture));
                break;
            case "quit": Application.Quit(); break;
            default: Console.WriteLine("unknown command: " + p[0]); break;
        }
    }

    /// <summary>As in NGUI, a button whose collider is off, or whose object is inactive, does nothing.</summary>
    static void Click(string metodo)
    {
        // Destroyed objects drop out through Unity's bool conversion on b.objeto.
        var botones = Escena.Botones.Where(b => b.objeto && b.metodo == metodo).ToList();
        // The first remaining button that is active with its collider on is used; the default
        // tuple, whose objeto is null, means none qualified.
        var boton = botones.FirstOrDefault(b => b.objeto.activeInHierarchy && b.objeto.GetComponent<BoxCollider>().enabled);
        if (boton.objeto == null)
        {
            // The message tells apart having no button for the method at all from having buttons
            // that are all off.
            Console.WriteLine(botones.Count == 0 ? "no button calls " + metodo + " here" : "the button for " + metodo + " does nothing: it is off");
            return;
        }
        Engine.Call(boton.destino, metodo);
        Frames(1);
    }

    /// <summary>A touch on touch platforms, else a left mouse press; held over the frames of S seconds.</summary>
    static void Tap(float x, float y, float segundos)
    {
        bool tactil = Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer
            || Application.platform == RuntimePlatform.WP8Player;
        // Math.Max keeps at least one frame, so "tap x y" with no seconds is a single press.
        int frames = Math.Max(1, (int)Math.Round(segundos / Time.fixedDeltaTime));
        for (int i = 0; i < frames; i++)
        {
            // The first frame begins the touch or press; later frames report a moved touch or a
            // held button.
            if (tactil) Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved } };
            else Input.SetMouseButton(true, i == 0, new Vector3(x, y, 0f));
            Frames(1);
        }
        Input.touches = new Touch[0];
        // Afterwards the touches are cleared and the mouse button is released where it last was.
        Input.SetMouseButton(false, false, Input.mousePosition);
    }

    static IEnumerable<GameObject> Vivos(string nombre) => Engine.Scene.Where(g => (g.name == nombre || g.tag == nombre) && g.activeInHierarchy);

    /// <summary>A touches the N oldest live B's, all in one frame's physics step.</summary>
    static void Hit(string a, string b, int cuantos)
    {
        GameObject uno = Vivos(a).FirstOrDefault();
        GameObject[] otros = Vivos(b).Take(cuantos).ToArray();
        // The message names b when a was found, and a otherwise.
        if (!uno || otros.Length < cuantos) Console.WriteLine("fewer live objects than that are named or tagged " + (uno ? b : a));
        else if (!otros.All(otro => Engine.Contact(uno, otro))) Console.WriteLine("no contact: " + a + " or " + b + " has no enabled collider");
        else Frames(1);
    }

    static string F(float x) => x.ToString("0.###", CultureInfo.InvariantCulture);

    static string Describir(GameObject g)
    {
        string s = g.name + " [" + g.tag + "] " + (g.activeInHierarchy ? "active" : "inactive") + " at " + g.transform.position;
        // A w near 1 means almost no rotation; below 0.99999 the Euler angles are shown.
        if (g.transform.localRotation.w < 0.99999f) s += " turned " + g.transform.localEulerAngles;
        return s + ": " + string.Join(", ", g.components.Where(c => !(c is Transform)).Select(Describir));
    }

    static string Describir(Component c)
    {
        // Only Behaviours have an on or off state to print; the caller already leaves out the
        // Transform.
        string s = c.GetType().Name + (c is Behaviour b ? (b.enabled ? " on" : " off") : "");
        if (c is UILabel l) s += " text \"" + l.text + "\"";
        if (c is UISprite sprite) s += " fill " + F(sprite.fillAmount);
        if (c is UIWidget w) s += " alpha " + F(w.alpha) + " color " + w.color + " width " + w.width;
        if (c is TweenPosition t) s += " to " + t.to;
        if (c is AudioSource a) s += a.isPlaying ? " playing" : " stopped";
        if (c is Rigidbody r) s += " velocity " + r.velocity;
        return s;
    }
}
