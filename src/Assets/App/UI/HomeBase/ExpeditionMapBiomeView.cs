/*
 * Shows the map pins of one biome, lighting each pin whose index matches an available expedition
 * in that biome.
 */
using System.Linq;
using BeastBreaker.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace BeastBreaker.UI
{
    public class ExpeditionMapBiomeView : MonoBehaviour
    {
        [SerializeField] private BiomeData biome;

        private MapPinView[] pins;
        
        private void Awake()
        {
            // Passing true includes inactive children, so hidden pins are found too; their order
            // here sets each pin's index.
            pins = GetComponentsInChildren<MapPinView>(true);
        }

        public void Refresh()
        {
            for (var i = 0; i < pins.Length; i++)
            {
                var expedition = GlobalGameData.I.avatarData.availableExpeditions.FirstOrDefault(x => x.biome == biome && x.pinIndex == i);
                pins[i].SetVisible(expedition != null);
                // Pins with no expedition are hidden and reset to white.
                pins[i].SetColor(expedition != null ? expedition.pinColor : Color.white);
            }
        }
    }
}
