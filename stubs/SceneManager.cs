// Stand-in for the game engine's scene manager: LoadScene records the request, and the host
// loads that scene after the current frame or command.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene asked for, by name or build index, until the host loads it.</summary>
        public static string requested;

        public static void LoadScene(string sceneName)
        {
            requested = sceneName;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            requested = sceneBuildIndex.ToString();
        }
    }
}
