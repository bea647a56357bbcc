// Stand-in for the Unity engine, written from what the game's scripts call; not Unity's code.
// Time, input, the cursor, the camera, sprites, the animator, logging and quitting.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>
        /// One frame is 1/30 s of game time.
        /// </summary>
        public static float deltaTime => timeScale / 30f;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        internal static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }
    }

    public enum CursorMode
    {
        ForceSoftware
    }

    public enum CursorLockMode
    {
        None,
        Locked
    }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
        internal static Texture2D texture;

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            Cursor.texture = texture;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        internal static bool quit;

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            quit = true;
        }
    }

    /// <summary>
    /// Mouse positions are world positions, so the screen and the world are one.
    /// </summary>
    public class Camera : Behaviour
    {
        public static Camera main => GameObject.all.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Camera>()).FirstOrDefault(camera => camera != null);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(position, Vector3.forward);
        }
    }

    /// <summary>
    /// Placeholder art: an empty object with a name.
    /// </summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class Texture2D : Object
    {
        public Texture2D(string name)
        {
            this.name = name;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    /// <summary>
    /// Keeps its parameters and speed; plays no clips. AddEvent stands in for a clip's animation event.
    /// </summary>
    public class Animator : Behaviour
    {
        public float speed = 1f;
        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private string eventParameter, eventMessage;
        private float eventDelay, eventTimer;
        private bool eventSent;

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object value) && (bool)value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out object value) ? (float)value : 0f;

        /// <summary>
        /// Sends the message to this object once the bool parameter has been true for the given seconds.
        /// </summary>
        public void AddEvent(string boolParameter, float seconds, string message)
        {
            eventParameter = boolParameter;
            eventDelay = seconds;
            eventMessage = message;
        }

        private void Update()
        {
            if (eventMessage == null || eventSent)
                return;
            eventTimer = GetBool(eventParameter) ? eventTimer + Time.deltaTime : 0f;
            if (eventTimer >= eventDelay)
            {
                eventSent = true;
                gameObject.SendMessage(eventMessage);
            }
        }
    }
}
