// A plain stand-in for Unity's SceneManager, not the engine: the host loads the scene at the next frame.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static int? pending;
    public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;
}
