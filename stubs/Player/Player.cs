// Stand-in for the Unity player on the phone: it builds the scenes, runs the frame loop on typed
// commands (one a line on standard input) and prints what the screen would show.
using System;
using System.Linq;
using UnityEngine;

public class Player
{
    public static void Main()
    {
        Player player = new Player();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            player.Command(line);
        }
        player.Close();
    }

    public Player()
    {
        Engine.build = Scenes.Build;
        Engine.Load(0);
    }

    // The app closes: OnDisable everywhere.
    public void Close()
    {
        Engine.Close();
    }

    public void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || Engine.quit)
            return;
        int n = words.Length > 2 && words[0] != "drop" ? int.Parse(words[2]) : 0;
        switch (words[0])
        {
            case "wait":
                // Frames run back to back with no real wait: "wait 1" runs 1 / 0.1 = 10 frames at
                // once, where the Unity player would spread them over a second.
                for (int i = (int)Math.Round(double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture) / Engine.Step); i > 0 && !Engine.quit; i--)
                    Engine.Frame(null);
                break;
            case "click":
                // Only OnClick is sent; on a phone NGUI also sends OnPress true and then false
                // before it.
                Touch(words[1], n, "OnClick", null);
                break;
            case "press":
            case "release":
                Touch(words[1], 0, "OnPress", words[0] == "press");
                break;
            case "drop":
                GameObject item = Find(words[1], 0);
                if (item == null)
                    Console.WriteLine("not visible: " + words[1]);
                else
                    Touch(words[2], 0, "OnTriggerEnter", item.GetComponent<Collider>());
                break;
            case "back":
                // Stands for the phone's back button, which Unity reports as KeyCode.Escape; here
                // it reads as down during this one frame only.
                Input.back = true;
                Engine.Frame(null);
                break;
            case "screen":
                Engine.Frame(null);
                if (words.Length > 1)
                    Touch(words[1], n, null, null);
                else
                {
                    foreach (GameObject g in Visible().Where(g => g.transform.parent == null))
                        Print(g, "");
                    if (GoogleMobileAds.Api.BannerView.shown != null)
                        Console.WriteLine(GoogleMobileAds.Api.BannerView.shown);
                }
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    // Visible objects in screen order: each root, then its children.
    static System.Collections.Generic.IEnumerable<GameObject> Visible()
    {
        return GameObject.all.Where(g => g.transform.parent == null).ToArray()
            .SelectMany(g => g.Tree()).Where(g => g.activeInHierarchy);
    }

    static GameObject Find(string name, int n)
    {
        return Visible().Where(g => g.name == name).ElementAtOrDefault(n);
    }

    void Touch(string name, int n, string message, object value)
    {
        GameObject target = Find(name, n);
        if (target == null)
            Console.WriteLine("not visible: " + name);
        else if (message == null)
            Print(target, "");
        else
            Engine.Frame(() => target.SendMessage(message, value));
    }

    static void Print(GameObject g, string indent)
    {
        string line = indent + g.name;
        Vector3 p = g.transform.localPosition;
        if (p.x != 0 || p.y != 0)
            line += " at (" + p.x + ", " + p.y + ")";
        foreach (Component c in g.components)
        {
            if (c is UILabel label)
                line += " \"" + label.text + "\"";
            else if (c is UISprite sprite)
                line += " [" + sprite.spriteName + "]";
            else if (c is Animator animator && animator.values.Count > 0)
                line += " {" + string.Join(", ", animator.values.Select(v => v.Key + "=" + v.Value)) + "}";
            else if (c is AudioSource audio)
            {
                if (audio.playing != null)
                    line += " plays " + audio.playing.name;
                foreach (var shot in audio.shots.GroupBy(s => s))
                    line += " " + shot.Key + " x" + shot.Count();
            }
        }
        Console.WriteLine(line);
        foreach (Transform child in g.transform.children)
        {
            if (child.gameObject.activeSelf)
                Print(child.gameObject, indent + "  ");
        }
    }
}
