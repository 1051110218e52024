// Stand-in for Unity: UnityEngine.SceneManagement.LoadSceneMode. Not Unity's code.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        /// <summary>
        /// Unity also has Additive; this stub has only Single.
        /// </summary>
        Single
    }
}
