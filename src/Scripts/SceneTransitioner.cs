/*
 * Singleton that stores a transition's expedition and tracking data, loads the scene named after
 * the SceneID, and on every sceneLoaded hands that data to each ISceneDataReceiver found under the
 * loaded scene's roots.
 */
namespace BeastBreaker
{
    using BeastBreaker.Data;
    using UnityEngine.SceneManagement;

    public class SceneTransitioner
    {
        public enum SceneID
        {
            Tracking,
            Encounter
        }

        public static SceneTransitioner I { get; } = new SceneTransitioner();

        private SceneData sceneData;

        private SceneTransitioner()
        {
            SceneManager.sceneLoaded += OnSceneLoaded;
        }

        public void TransitionToScene(SceneID sceneId, ExpeditionData expedition, TrackingData trackingData = null)
        {
            // Stored before LoadScene so the sceneLoaded handler finds it; it stays until the next
            // transition, so a later load such as returning to HomeBase hands receivers the same
            // object, and before any transition they get null.
            sceneData = new SceneData { expedition = expedition, trackingData = trackingData };
            SceneManager.LoadScene(sceneId.ToString());
        }

        // Hands the data of the last transition to every receiver in the scene that has loaded
        private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            foreach (var root in scene.GetRootGameObjects())
            {
                foreach (var receiver in root.GetComponentsInChildren<ISceneDataReceiver>())
                    receiver.OnReceivedData(sceneData);
            }
        }
    }
}
