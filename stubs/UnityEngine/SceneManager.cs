// Stand-in for Unity's scene loading: the host builds the named scene after the current frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static string pending;

        public static void LoadScene(string sceneName) => pending = sceneName;
    }
}
