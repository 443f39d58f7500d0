// A stand-in for Unity's scene manager: one scene, which Engine reloads.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public static class SceneManager
{
    public static Scene GetActiveScene() => new(0);
    /// <summary>
    /// The index is ignored and the one scene is rebuilt at the start of the next Frame, where
    /// Unity loads the scene with that build index.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex) => Engine.reload = true;
}
