// Stand-in for the Unity engine, written from what the game's scripts call; not Unity's code.
// Events, UI buttons and scene loading from the build list.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private readonly List<Action> listeners = new List<Action>();

        public void AddListener(Action call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (Action call in listeners.ToArray())
                call();
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// Clicked when the mouse is released on it.
    /// </summary>
    public class Button : Behaviour
    {
        public Events.UnityEvent onClick;

        private void OnMouseUp()
        {
            onClick.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        internal static Action[] buildList = new Action[0];
        internal static int activeScene = -1;

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = activeScene };
        }

        /// <summary>
        /// Destroys every object not kept by DontDestroyOnLoad, then builds the scene.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= buildList.Length)
            {
                Debug.Log("Scene with build index " + sceneBuildIndex + " couldn't be loaded");
                return;
            }
            foreach (GameObject go in GameObject.all.Where(go => !go.kept).ToArray())
                Object.Destroy(go);
            activeScene = sceneBuildIndex;
            buildList[sceneBuildIndex]();
        }
    }
}
