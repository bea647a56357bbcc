// Stand-in for the Unity engine, written from what the game's scripts call; not Unity's code.
// The player: runs frames and reads typed commands in place of the mouse, the keyboard and the screen.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>
        /// Starts the stand-in afresh with the game's build list; no scene is loaded yet.
        /// </summary>
        public static void Boot(params Action[] buildList)
        {
            foreach (GameObject go in GameObject.all.ToArray())
                Object.Destroy(go);
            SceneManager.buildList = buildList;
            SceneManager.activeScene = -1;
            Time.timeScale = 1f;
            Cursor.texture = null;
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            Input.mousePosition = default;
            Input.keyDown = KeyCode.None;
            Application.quit = false;
        }

        /// <summary>
        /// Runs one command a line until the input ends or the game quits.
        /// </summary>
        public static void Run(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null && Do(line))
            {
            }
        }

        /// <summary>
        /// Runs one command; false once the game has quit.
        /// </summary>
        public static bool Do(string command)
        {
            string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            GameObject go;
            Vector3 point;
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "click" when words.Length == 2:
                    if (Find(words[1], out go))
                        Drag(go, go.transform.position);
                    break;
                case "drag" when words.Length == 3 || words.Length == 4:
                    if (Find(words[1], out go) && Point(words, words.Length == 3, out point))
                        Drag(go, point);
                    break;
                case "hover" when words.Length == 2 || words.Length == 3:
                    if (Point(words, words.Length == 2, out point))
                    {
                        Input.mousePosition = point;
                        Frame();
                    }
                    break;
                case "key" when words.Length == 2:
                    if (Enum.TryParse(words[1], out KeyCode key))
                    {
                        Input.keyDown = key;
                        Frame();
                    }
                    else
                        Console.WriteLine("unknown key: " + words[1]);
                    break;
                case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                    for (int frame = (int)Math.Round(seconds * 30); frame > 0 && !Application.quit; frame--)
                        Frame();
                    break;
                case "look" when words.Length == 1:
                    Look();
                    break;
                default:
                    Console.WriteLine("unknown command: " + command.Trim() + " (click NAME, drag NAME TARGET|X Y, hover NAME|X Y, key KEY, wait SECONDS, look)");
                    break;
            }
            return !Application.quit;
        }

        /// <summary>
        /// Awake for new behaviours, then Start, then Update, for each active object in creation order.
        /// </summary>
        public static void Frame()
        {
            GameObject[] objects = GameObject.all.ToArray();
            foreach (string message in new[] { "Awake", "Start", "Update" })
            {
                foreach (GameObject go in objects)
                {
                    if (go.destroyed || !go.activeInHierarchy)
                        continue;
                    foreach (Behaviour behaviour in go.components.OfType<Behaviour>().ToArray())
                    {
                        if (go.destroyed)
                            break;
                        bool due = message == "Awake" ? !behaviour.awoken
                            : message == "Start" ? behaviour.awoken && !behaviour.started && behaviour.enabled
                            : behaviour.started && behaviour.enabled;
                        if (!due)
                            continue;
                        behaviour.awoken = true;
                        behaviour.started |= message == "Start";
                        behaviour.Message(message)?.Invoke();
                    }
                }
            }
            Input.keyDown = KeyCode.None;
        }

        /// <summary>
        /// Press on the object, move the mouse, one frame, release on that same object, one frame.
        /// </summary>
        private static void Drag(GameObject go, Vector3 to)
        {
            Input.mousePosition = go.transform.position;
            go.SendMessage("OnMouseDown");
            Input.mousePosition = to;
            Frame();
            go.SendMessage("OnMouseUp");
            Frame();
        }

        private static bool Find(string name, out GameObject go)
        {
            go = GameObject.Find(name);
            if (go == null)
                Console.WriteLine("no active object: " + name);
            return go != null;
        }

        /// <summary>
        /// The last word names an object, or the last two are x and y.
        /// </summary>
        private static bool Point(string[] words, bool named, out Vector3 point)
        {
            point = default;
            if (named)
            {
                bool found = Find(words[words.Length - 1], out GameObject go);
                point = found ? go.transform.position : point;
                return found;
            }
            CultureInfo invariant = CultureInfo.InvariantCulture;
            if (float.TryParse(words[words.Length - 2], NumberStyles.Float, invariant, out point.x)
                && float.TryParse(words[words.Length - 1], NumberStyles.Float, invariant, out point.y))
                return true;
            Console.WriteLine("not a point: " + string.Join(" ", words.Skip(words.Length - 2)));
            return false;
        }

        private static void Look()
        {
            CultureInfo invariant = CultureInfo.InvariantCulture;
            GameObject[] active = GameObject.all.Where(go => go.activeInHierarchy).ToArray();
            Console.WriteLine(string.Format(invariant, "scene {0}, camera x {1:0.##}, cursor {2}, time scale {3:0.##}",
                SceneManager.GetActiveScene().buildIndex, Camera.main?.transform.position.x, Cursor.texture?.name ?? "none", Time.timeScale));
            foreach (GameObject go in active)
            {
                foreach (SpriteRenderer renderer in go.components.OfType<SpriteRenderer>().Where(r => r.enabled && r.sprite != null))
                    Console.WriteLine(go.name + " " + (Vector2)go.transform.position + ": " + renderer.sprite.name);
            }
            foreach (GameObject go in active)
            {
                foreach (Animator animator in go.components.OfType<Animator>().Where(a => a.parameters.Count > 0))
                    Console.WriteLine(go.name + " animator: " + string.Join(", ", animator.parameters.Select(p => string.Format(invariant, "{0}={1:0.##}", p.Key, p.Value))));
            }
            string[] playing = active.SelectMany(go => go.components.OfType<AudioSource>()).Where(s => s.isPlaying).Select(s => s.clip?.name).ToArray();
            Console.WriteLine("playing: " + (playing.Length == 0 ? "nothing" : string.Join(", ", playing)));
        }
    }
}
