// Part of the engine stand-in (stands in for UnityEngine.SceneManagement). Scripts import the namespace
// but use none of its members; scenes load through Application.LoadLevelAdditive.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
