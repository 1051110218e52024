// Stand-in for Unity: UnityEngine.SceneManagement.Scene, the loaded scene. Not Unity's code.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }

        internal Scene(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Gives one shared roots list, whatever the scene; Unity gives only this scene's roots.
        /// </summary>
        public GameObject[] GetRootGameObjects() => SceneManager.roots.ToArray();
    }
}
