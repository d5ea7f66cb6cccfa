// Stands in for Unity: scene loads and the UI Text.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene's objects replace the others at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            Engine.nextScene = sceneName;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
