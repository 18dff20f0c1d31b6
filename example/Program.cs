// The start of the game: does the host's part (the scene, the frame loop, typed input) and no more.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    public static class Program
    {
        private const int FramesPerSecond = 60;

        private static readonly BlockingCollection<string> s_Lines = new BlockingCollection<string>();
        private static long s_Frame;
        private static long s_WaitUntilFrame;

        public static int Main(string[] args)
        {
            Thread reader = new Thread(ReadLines);
            reader.IsBackground = true;
            reader.Start();

            Scene.Build();
            Stopwatch clock = Stopwatch.StartNew();
            while (true)
            {
                ApplyCommands();
                EngineLoop.RunFrame();
                s_Frame++;
                if (s_Frame == 1)
                {
                    // The app has the focus once it runs, as on the phone.
                    EngineLoop.SendApplicationFocus(true);
                }
                if (Application.HasQuit)
                {
                    return 0;
                }
                long ahead = s_Frame * 1000 / FramesPerSecond - clock.ElapsedMilliseconds;
                if (ahead > 0)
                {
                    Thread.Sleep((int)ahead);
                }
            }
        }

        private static void ReadLines()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                s_Lines.Add(line);
            }
            s_Lines.CompleteAdding();
        }

        // Applies the typed commands in order, up to a wait that has not yet run out; the end of the input quits.
        private static void ApplyCommands()
        {
            while (s_Frame >= s_WaitUntilFrame)
            {
                string line;
                if (!s_Lines.TryTake(out line))
                {
                    if (s_Lines.IsCompleted)
                    {
                        Application.Quit();
                    }
                    return;
                }
                Apply(line.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        private static void Apply(string[] words)
        {
            if (words.Length == 0)
            {
                return;
            }
            string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
            float x, y;
            switch (words[0])
            {
                case "click":
                    Click(rest);
                    return;
                case "key":
                    KeyCode key;
                    if (Enum.TryParse(rest, out key))
                    {
                        // Down for one frame, as a phone's back key.
                        Input.SetKey(key, true);
                        Input.SetKey(key, false);
                        return;
                    }
                    break;
                case "type":
                    Type(rest);
                    return;
                case "background":
                    // What Unity sends on Android when the app leaves the screen, and when it comes back.
                    EngineLoop.SendApplicationFocus(false);
                    EngineLoop.SendApplicationPause(true);
                    return;
                case "foreground":
                    EngineLoop.SendApplicationPause(false);
                    EngineLoop.SendApplicationFocus(true);
                    return;
                case "press":
                case "release":
                    if (TryPoint(rest, out x, out y))
                    {
                        Input.SetMousePosition(new Vector3(x, y, 0f));
                        Input.SetMouseButton(0, words[0] == "press");
                        return;
                    }
                    break;
                case "wait":
                    if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out x) && x >= 0f)
                    {
                        s_WaitUntilFrame = s_Frame + (long)Math.Round(x * FramesPerSecond);
                        return;
                    }
                    break;
                case "screen":
                    PrintScreen();
                    return;
                case "quit":
                    Application.Quit();
                    return;
            }
            Console.Error.WriteLine("commands: click PATH | key NAME | type PATH TEXT | press X Y | release X Y | wait SECONDS | background | foreground | screen | quit");
        }

        private static bool TryPoint(string text, out float x, out float y)
        {
            string[] parts = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            x = 0f;
            y = 0f;
            return parts.Length == 2
                && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
        }

        // The active object whose path ends with the given path (the last one in hierarchy order, the one on top).
        private static Transform Find(string path)
        {
            Transform target = null;
            foreach (Transform t in ActiveObjects())
            {
                string full = PathOf(t);
                if (full == path || full.EndsWith("/" + path, StringComparison.Ordinal))
                {
                    target = t;
                }
            }
            return target;
        }

        // The text of the input field at PATH becomes the rest of the line, as the player's typing leaves it.
        private static void Type(string pathAndText)
        {
            string[] parts = pathAndText.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
            Transform target = parts.Length > 0 ? Find(parts[0]) : null;
            InputField field = target != null ? target.GetComponent<InputField>() : null;
            if (field == null)
            {
                Console.Out.WriteLine("type: no active input field " + pathAndText);
                return;
            }
            field.text = parts.Length > 1 ? parts[1] : string.Empty;
        }

        private static void Click(string path)
        {
            Transform target = Find(path);
            if (target == null)
            {
                Console.Out.WriteLine("click: no active object " + path);
            }
            else
            {
                // Delivered during the next frame's Update, as Unity's EventSystem does.
                GameObject go = target.gameObject;
                EngineLoop.Post(() =>
                {
                    if (!EventSystem.SimulateClick(go))
                    {
                        Console.Out.WriteLine("click: nothing took the click on " + PathOf(go.transform));
                    }
                });
            }
        }

        // What is on the screen: each active UI object (and each 3D text, with its screen point), by path, with its text.
        private static void PrintScreen()
        {
            Console.Out.WriteLine("--- screen at " + (s_Frame / (float)FramesPerSecond).ToString("0.00", CultureInfo.InvariantCulture) + " s");
            foreach (Transform t in ActiveObjects())
            {
                string text = TextOf(t.gameObject);
                if (t is RectTransform || text != null)
                {
                    Console.Out.WriteLine(text == null ? PathOf(t) : PathOf(t) + ": " + text + ScreenPointOf(t));
                }
            }
            Console.Out.WriteLine("---");
        }

        // " at X Y" for a 3D text, where press and release aim at it; nothing for a UI text.
        private static string ScreenPointOf(Transform t)
        {
            if (t is RectTransform || Camera.main == null)
            {
                return string.Empty;
            }
            Vector3 p = Camera.main.WorldToScreenPoint(t.position);
            return string.Format(CultureInfo.InvariantCulture, " at {0:0} {1:0}", p.x, p.y);
        }

        private static string TextOf(GameObject go)
        {
            Text text = go.GetComponent<Text>();
            if (text != null)
            {
                return text.text;
            }
            TMP_Text tmp = go.GetComponent<TMP_Text>();
            return tmp != null ? tmp.text : null;
        }

        // The active objects, depth first in hierarchy order.
        private static List<Transform> ActiveObjects()
        {
            List<Transform> result = new List<Transform>();
            foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
            {
                if (t.parent == null)
                {
                    AddActive(t, result);
                }
            }
            return result;
        }

        private static void AddActive(Transform t, List<Transform> result)
        {
            if (!t.gameObject.activeSelf)
            {
                return;
            }
            result.Add(t);
            for (int i = 0; i < t.childCount; i++)
            {
                AddActive(t.GetChild(i), result);
            }
        }

        private static string PathOf(Transform t)
        {
            return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
        }
    }
}
