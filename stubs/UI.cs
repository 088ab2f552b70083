// Stands in for Unity's engine: the parts of UnityEngine.UI, UnityEngine.SceneManagement and
// UnityEngine.EventSystems that the scripts call.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0, 1); } }
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // The scene is swapped at the start of the next frame.
        public static void LoadScene(string sceneName)
        {
            if (Host.HasScene(sceneName)) Host.pending = sceneName;
            else Console.WriteLine("Scene '" + sceneName + "' couldn't be loaded: it is not in the list of scenes");
        }

        public static void LoadScene(int sceneBuildIndex) { Host.pending = Host.SceneName(sceneBuildIndex); }

        public static Scene GetActiveScene() { return new Scene { name = Host.sceneName }; }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();
        public GameObject currentSelectedGameObject;
    }
}
