// The start: plays Unity's part for the scripts in src/. It loads the scenes of Scenes.cs, runs
// the frames and takes the player's actions as typed lines, one action and one frame a line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Game
{
    public static void Open()
    {
        Host.Open(new List<KeyValuePair<string, Action>>
        {
            new KeyValuePair<string, Action>("MainMenu", Scenes.MainMenu),
            new KeyValuePair<string, Action>("SYVELIN_RACING", Scenes.Race),
            new KeyValuePair<string, Action>("SYVELIN _ RACING GAME", Scenes.Race),
        });
    }

    public static void Main()
    {
        Open();
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
            Do(line);
    }

    public static void Do(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        string error = Act(w);
        if (error != null) Console.WriteLine(error);
        else Host.Frame();
    }

    static string Act(string[] w)
    {
        float a = 0, b = 0;
        bool numbers = w.Length > 1 && float.TryParse(w[1], out a) && (w.Length < 3 || float.TryParse(w[2], out b));
        switch (w[0])
        {
            case "click":
                return w.Length < 2 ? "usage: click Script.Method [arg]" : Click(w[1], w.Length > 2 ? w[2] : null);
            case "wait":
                if (!numbers) return "usage: wait SECONDS";
                for (int i = (int)Math.Round(a / Host.FrameTime); i > 0; i--) Host.Frame();
                return null;
            case "touch":
            case "drag":
                if (!numbers || w.Length != 3) return "usage: " + w[0] + " DX DY";
                if (w[0] == "touch") Host.Touch(a, b);
                else Host.Drag(a, b);
                return null;
            case "trigger":
            case "collide":
                return w.Length != 3 ? "usage: " + w[0] + " A B" : Contact(w[0] == "trigger", w[1], w[2]);
            case "show":
                return Show(w.Length > 1 ? w[1] : null);
            default:
                return "unknown action: " + w[0] + " (click, wait, trigger, collide, touch, drag, show)";
        }
    }

    // A button press: the public method of the script on an active object.
    static string Click(string target, string arg)
    {
        string[] parts = target.Split('.');
        if (parts.Length != 2) return "usage: click Script.Method [arg]";
        Component script = Host.Active().Select(g => g.GetComponent(parts[0])).FirstOrDefault(c => c != null);
        if (script == null) return "no active object carries " + parts[0];
        MethodInfo method = script.GetType().GetMethod(parts[1]);
        if (method == null) return parts[0] + " has no public method " + parts[1];
        object value = null;
        if (method.GetParameters().Length == 1)
        {
            if (!int.TryParse(arg, out int number)) return parts[1] + " takes a number";
            value = number;
        }
        else if (arg != null)
        {
            GameObject button = GameObject.Find(arg);
            if (button == null) return "no active button named " + arg;
            EventSystem.current.currentSelectedGameObject = button;
        }
        Host.Send(script, parts[1], value);
        return null;
    }

    // The physics' part: messages to both objects, when both have an enabled collider.
    static string Contact(bool trigger, string nameA, string nameB)
    {
        GameObject a = GameObject.Find(nameA), b = GameObject.Find(nameB);
        if (a == null || b == null) return "no active object named " + (a == null ? nameA : nameB);
        Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
        if (ca == null || cb == null) return (ca == null ? nameA : nameB) + " has no collider";
        if (!ca.enabled || !cb.enabled) return null;
        if (trigger)
        {
            b.SendMessage("OnTriggerEnter", ca);
            a.SendMessage("OnTriggerEnter", cb);
        }
        else
        {
            a.SendMessage("OnCollisionEnter", new Collision(b));
            b.SendMessage("OnCollisionEnter", new Collision(a));
        }
        return null;
    }

    static string Show(string name)
    {
        GameObject only = name == null ? null : GameObject.Find(name);
        if (name != null && only == null) return "no active object named " + name;
        Console.WriteLine("scene " + Host.sceneName);
        foreach (GameObject g in only != null ? new List<GameObject> { only } : Host.roots)
            Print(g, 1);
        foreach (KeyValuePair<string, object> pref in Host.Prefs)
            Console.WriteLine(pref.Key + "=" + pref.Value);
        return null;
    }

    static void Print(GameObject g, int depth)
    {
        if (!g.activeSelf) return;
        string line = new string(' ', 2 * depth) + g.name;
        Text text = g.GetComponent<Text>();
        Image image = g.GetComponent<Image>();
        Slider slider = g.GetComponent<Slider>();
        Camera camera = g.GetComponent<Camera>();
        Rigidbody body = g.GetComponent<Rigidbody>();
        Collider collider = g.GetComponent<Collider>();
        RCC_CarControllerV3 car = g.GetComponent<RCC_CarControllerV3>();
        Transform t = g.transform;
        if (text != null) line += " text=\"" + text.text + "\"";
        if (image != null) line += " sprite=" + (image.sprite ? image.sprite.name : "none") + " fill=" + image.fillAmount.ToString("0.##");
        if (slider != null) line += " value=" + slider.value;
        if (camera != null) line += camera.enabled ? " camera on" : " camera off";
        if (body != null && body.isKinematic) line += " kinematic";
        if (collider != null && !collider.enabled) line += " collider off";
        if (car != null && car.repaired) line += " repaired";
        Vector3 p = t.localPosition;
        Quaternion r = t.localRotation;
        if (p.x != 0 || p.y != 0 || p.z != 0 || r.x != 0 || r.y != 0 || r.z != 0)
            line += " at " + t.position + " turned " + t.eulerAngles;
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++)
            Print(t.GetChild(i).gameObject, depth + 1);
    }
}
