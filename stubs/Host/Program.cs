// The Unity player stand-in: creates the start, calls Awake and Start, runs frames with real elapsed
// time and, between frames, reads typed input from stdin, one command a line:
//   click <path>, press <path> (long press), type <path> <text>, escape, wait <seconds>, show, quit.
using System;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Ninject;
using Planet;
using UnityEngine;

namespace Host
{
    public static class Program
    {
        private const float LongPressSeconds = 2f;
        private const int FrameMilliseconds = 16;
        // A user cannot touch a screen within its first frames; its first layout settles meanwhile.
        private const float SettleSeconds = 0.5f;

        private static readonly Stopwatch _clock = Stopwatch.StartNew();
        private static double _lastFrame;

        public static int Main(string[] args)
        {
            Starter starter = new GameObject("Starter").AddComponent<Starter>();
            starter.Scene = args.Length > 0 ? args[0] : "GameMode";
            Call(starter, "Awake");
            if (starter.Scene == "OwnedRooms")
            {
                // Online screens talk to the game server stand-in.
                starter.Kernel.Get<GameServer>();
            }
            Call(starter, "Start");
            RunFrame();
            Wait(SettleSeconds);
            string line;
            // Frames run only while a command is handled or a wait passes, whereas Unity runs
            // frames without pause. Time spent at the prompt therefore reaches the next frame all
            // at once: after 5 s idle, one frame advances Time by about 5 s.
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                if (words[0] == "quit")
                {
                    break;
                }
                try
                {
                    Run(words);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                }
                RunFrame();
            }
            return 0;
        }

        private static void Run(string[] words)
        {
            switch (words[0])
            {
                case "click":
                    UICamera.Click(Find(words));
                    break;
                case "press":
                    GameObject pressed = Find(words);
                    UICamera.Press(pressed, true);
                    Wait(LongPressSeconds);
                    UICamera.Press(pressed, false);
                    break;
                case "type":
                    TypeText(words[1]);
                    break;
                case "escape":
                    Input.PressKey(KeyCode.Escape);
                    break;
                case "wait":
                    Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                case "show":
                    foreach (GameObject root in GameObject.SceneRoots.ToArray())
                    {
                        Show(root.transform, 0);
                    }
                    break;
                default:
                    Console.Error.WriteLine("Unknown command: " + words[0]);
                    break;
            }
        }

        /// <summary>
        /// The path is the rest of the line, spaces included ("UI Root/...").
        /// </summary>
        private static GameObject Find(string[] words)
        {
            GameObject found = words.Length > 1 ? GameObject.Find(words[1]) : null;
            if (found == null)
            {
                throw new ArgumentException("No active object at '" + (words.Length > 1 ? words[1] : "") + "'");
            }
            return found;
        }

        /// <summary>
        /// The path is the longest start of the rest of the line that names an active object; the
        /// text is what follows it.
        /// </summary>
        private static void TypeText(string pathAndText)
        {
            for (int end = pathAndText.Length; end > 0; end = pathAndText.LastIndexOf(' ', end - 1))
            {
                GameObject found = GameObject.Find(pathAndText.Substring(0, end));
                if (found != null)
                {
                    UICamera.Type(found, end < pathAndText.Length ? pathAndText.Substring(end + 1) : "");
                    return;
                }
            }
            throw new ArgumentException("No active object at the start of '" + pathAndText + "'");
        }

        private static void Wait(float seconds)
        {
            double end = _clock.Elapsed.TotalSeconds + seconds;
            while (_clock.Elapsed.TotalSeconds < end)
            {
                Thread.Sleep(FrameMilliseconds);
                RunFrame();
            }
        }

        /// <summary>
        /// One frame: the clock moves on by the real time since the last frame, then every enabled
        /// script on an active object gets its Update.
        /// </summary>
        private static void RunFrame()
        {
            double now = _clock.Elapsed.TotalSeconds;
            Time.Advance((float)(now - _lastFrame));
            _lastFrame = now;
            foreach (GameObject root in GameObject.SceneRoots.ToArray())
            {
                Update(root);
            }
        }

        private static void Update(GameObject gameObject)
        {
            if (!gameObject.activeSelf)
            {
                return;
            }
            // Only Update is sent each frame. Unity also sends FixedUpdate and LateUpdate, so
            // those methods never run in this host.
            foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour>())
            {
                if (behaviour.enabled)
                {
                    try
                    {
                        Call(behaviour, "Update");
                    }
                    catch (TargetInvocationException e)
                    {
                        Debug.LogException(e.InnerException);
                    }
                }
            }
            foreach (Transform child in gameObject.transform)
            {
                Update(child.gameObject);
            }
        }

        private static void Call(MonoBehaviour behaviour, string message)
        {
            for (Type type = behaviour.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                    | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(behaviour, null);
                    return;
                }
            }
        }

        /// <summary>
        /// Prints the active objects, indented by depth, with their labels' texts, inputs' values,
        /// buttons' enabled states and widgets' colours other than white.
        /// </summary>
        private static void Show(Transform node, int depth)
        {
            if (!node.gameObject.activeSelf)
            {
                return;
            }
            StringBuilder line = new StringBuilder(new string(' ', depth * 2)).Append(node.name);
            foreach (Component component in node.gameObject.GetComponents<Component>())
            {
                if (component is UILabel)
                {
                    line.Append(" label \"").Append(((UILabel)component).text).Append('"');
                }
                if (component is UIInput)
                {
                    line.Append(" input \"").Append(((UIInput)component).value).Append('"');
                }
                if (component is UIButton)
                {
                    line.Append(((UIButton)component).isEnabled ? " button enabled" : " button disabled");
                }
                if (component is UIWidget && ((UIWidget)component).color != Color.white)
                {
                    line.Append(" colour ").Append(ColourName(((UIWidget)component).color));
                }
            }
            Console.WriteLine(line);
            foreach (Transform child in node)
            {
                Show(child, depth + 1);
            }
        }

        private static string ColourName(Color colour)
        {
            if (colour == Color.grey)
            {
                return "grey";
            }
            if (colour == Color.red)
            {
                return "red";
            }
            if (colour == Color.green)
            {
                return "green";
            }
            if (colour == Color.black)
            {
                return "black";
            }
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", colour.r, colour.g, colour.b, colour.a);
        }
    }
}
