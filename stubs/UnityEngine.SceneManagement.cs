// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): the named scene is built by
// the host's builder at the end of the frame, when the loaded scene's objects go.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadSceneAsync(string sceneName) => Engine.RequestScene(sceneName);
    }
}
