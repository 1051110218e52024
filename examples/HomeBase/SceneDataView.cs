// Stand-in for the Tracking and Encounter scenes of the rest of the game: shows what the transition
// handed it, and returns to the home base.
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace BeastBreaker.Examples
{
    public class SceneDataView : MonoBehaviour, ISceneDataReceiver
    {
        [SerializeField] private TMP_Text dataText;
        [SerializeField] private Button returnButton;

        private void Awake()
        {
            returnButton.onClick.AddListener(() => SceneManager.LoadScene("HomeBase"));
        }

        public void OnReceivedData(SceneData data)
        {
            var expedition = data.expedition;
            dataText.text = $"{SceneManager.GetActiveScene().name}: {expedition.beast.displayName}, level {expedition.beast.level}, at {expedition.biome.name} / {expedition.locationName}";
            var tracking = data.trackingData;
            if (tracking != null)
                dataText.text += $"; tracking data: {tracking.beastIdentity.name}, level {tracking.beastStats.level}, essence {tracking.essenceType}, {tracking.consumables.Length} consumable slots";
        }
    }
}
