// Stand-in for the Unity player (the host's part, no game logic): builds the scene view Scenes/<scene>, runs frames,
// reads one command a line on stdin and prints what the screen shows.
//   frames N | click <path> | down x y | move x y | up | pinch x0 y0 x1 y1 | unpinch | key <axis> <v> | type <path> <text>
//   | show | quit
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1) { Console.Error.WriteLine("usage: Player <scene> [--data <folder>]"); return 2; }
        for (int i = 1; i + 1 < args.Length; i++) if (args[i] == "--data") Application.DataRoot = args[i + 1];
        Console.OutputEncoding = Encoding.UTF8;
        Assembly.Load("Game");
        Debug.OnLog += (s, t) => Console.WriteLine((t == LogType.Log ? "log: " : t.ToString().ToLowerInvariant() + ": ") + s);
        EngineLoop.Reset();
        SceneManager.LoadScene(args[0]);
        EngineLoop.RunFrames(2);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            try { if (!Run(line)) break; }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
        EngineLoop.Quit();
        return 0;
    }

    static bool Run(string line)
    {
        string[] w = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        switch (w[0])
        {
            case "frames": EngineLoop.RunFrames(int.Parse(w[1])); break;
            case "click":
                {
                    GameObject go = FindPath(line.Substring(6).Trim());
                    if (go == null) Console.WriteLine("no active object " + line.Substring(6).Trim());
                    else if (!UIActions.Click(go)) Console.WriteLine("nothing to click on " + go.name);
                    EngineLoop.Step();
                    break;
                }
            case "down": Input.SetMousePosition(new Vector3(float.Parse(w[1]), float.Parse(w[2]))); Input.SetMouseButton(0, true); EngineLoop.Step(); break;
            case "move": Input.SetMousePosition(new Vector3(float.Parse(w[1]), float.Parse(w[2]))); EngineLoop.Step(); break;
            case "up": Input.SetMouseButton(0, false); EngineLoop.Step(); break;
            case "pinch":
                {
                    // Two fingers (touches 0 and 1) down at the two points, or moved there if they are down.
                    float[] v = Array.ConvertAll(line.Substring(6).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), float.Parse);
                    Input.SetTouch(0, new Vector2(v[0], v[1])); Input.SetTouch(1, new Vector2(v[2], v[3])); EngineLoop.Step();
                    break;
                }
            case "unpinch": Input.EndTouches(); EngineLoop.Step(); break;
            case "key": Input.SetAxis(w[1], float.Parse(w[2])); EngineLoop.Step(); break;
            case "type":
                {
                    GameObject go = FindPath(w[1]);
                    if (go == null) Console.WriteLine("no active object " + w[1]);
                    else UIActions.Type(go, w.Length > 2 ? w[2] : "");
                    EngineLoop.Step();
                    break;
                }
            case "show": Console.Write(Show()); break;
            case "quit": return false;
            default: Console.WriteLine("unknown command " + w[0]); break;
        }
        return true;
    }

    /// <summary>An active object by path from a root ("Canvas/Login/Guest"), or by name.</summary>
    public static GameObject FindPath(string path) { return GameObject.Find(path.StartsWith("/") ? path : "/" + path) ?? GameObject.Find(path); }

    /// <summary>The active tree (objects of zero scale marked, without their content), with each Text's text, Image/RawImage, Button and Animator state, where each physics body is, each active camera's position and orthographic size, each audio source's clip, play and mute state, and the GL lines drawn.</summary>
    public static string Show()
    {
        StringBuilder sb = new StringBuilder();
        foreach (GameObject root in EngineLoop.RootObjects()) if (root.activeInHierarchy) Dump(root.transform, 0, sb);
        foreach (string s in GUI.Drawn) sb.Append("gui ").Append(s).Append('\n');
        if (GL.Vertices.Count > 0) sb.Append("gl ").Append(GL.Vertices.Count).Append(" vertices from ").Append(GL.Vertices[0]).Append(" to ").Append(GL.Vertices[GL.Vertices.Count - 1]).Append('\n');
        return sb.ToString();
    }

    static void Dump(Transform t, int depth, StringBuilder sb)
    {
        sb.Append(' ', depth * 2).Append(t.name);
        // Hidden by a zero scale (as TransUtils.SetActiveByScale hides): named, its content not shown.
        if (t.localScale.x == 0 || t.localScale.y == 0) { sb.Append(" (scale 0)\n"); return; }
        Text text = t.GetComponent<Text>();
        if (text != null && text.enabled) sb.Append(" \"").Append(text.text.Replace("\n", "\\n")).Append('"');
        InputField input = t.GetComponent<InputField>();
        if (input != null) sb.Append(" <").Append(input.text).Append('>');
        Image img = t.GetComponent<Image>();
        if (img != null && img.enabled) sb.Append(" (image").Append(img.sprite != null ? " " + img.sprite.name : "").Append(')');
        RawImage raw = t.GetComponent<RawImage>();
        if (raw != null && raw.enabled) sb.Append(" (raw image").Append(raw.texture != null ? " " + raw.texture.width + "x" + raw.texture.height : "").Append(')');
        Button button = t.GetComponent<Button>();
        if (button != null) sb.Append(button.interactable ? " [button]" : " [button off]");
        Animator anim = t.GetComponent<Animator>();
        if (anim != null && anim.isActiveAndEnabled) sb.Append(" {").Append(anim.GetCurrentAnimatorStateInfo(0).m_Name).Append('}');
        Toggle toggle = t.GetComponent<Toggle>();
        if (toggle != null) sb.Append(toggle.isOn ? " [x]" : " [ ]");
        if (t.GetComponent<Rigidbody>() != null || t.GetComponent<Rigidbody2D>() != null) sb.Append(" at ").Append(t.position).Append(" rotation ").Append(t.eulerAngles).Append(" scale ").Append(t.localScale);
        Camera cam = t.GetComponent<Camera>();
        if (cam != null && cam.isActiveAndEnabled) sb.Append(" (camera at ").Append(t.position.ToString("F3")).Append(" orthographic size ").Append(cam.orthographicSize).Append(')');
        AudioSource audio = t.GetComponent<AudioSource>();
        if (audio != null) sb.Append(" (audio ").Append(audio.clip != null ? audio.clip.name : "no clip").Append(audio.isPlaying ? " playing" : " stopped").Append(audio.mute ? " muted" : " unmuted").Append(')');
        sb.Append('\n');
        foreach (Transform c in t) if (c.gameObject.activeSelf) Dump(c, depth + 1, sb);
    }
}
