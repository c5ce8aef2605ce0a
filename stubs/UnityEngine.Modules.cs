// Stand-in for the Unity engine, continued: its other namespaces.
namespace UnityEngine.UI
{
    public class Image : Behaviour { public Color color; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene; // not Unity's: the scene last loaded
        public static void LoadScene(string sceneName) => loadedScene = sceneName;
    }
}

// SceneFader.cs names it in a using and uses nothing of it.
namespace UnityEngine.Playables { class PlayableDirector { } }
