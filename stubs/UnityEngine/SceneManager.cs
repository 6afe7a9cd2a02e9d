// A stand-in of Unity's API (UnityEngine.SceneManagement), not Unity: only the members that the
// game's scripts, the example and the tests call.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };

        /// <summary>At the end of the frame every scene object is destroyed and the scene is built
        /// again; statics keep their values.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}
