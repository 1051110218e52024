/*
 * Routes navigation between the home base menus. Awake gathers the five menus into allMenus and
 * opens the expedition menu one frame later. OnEnable and OnDisable pair each menu event with a
 * navigation or data-update handler. NavigateToMenu shows each menu whose type matches and hides
 * the rest. Handlers store the chosen expedition and companions in GlobalGameData.I before opening
 * the details menu, and departing loads either the tracking scene or the encounter scene.
 */
namespace BeastBreaker.UI
{
    using BeastBreaker.Data;
    using BeastBreaker.UI.ExpeditionDetails;
    using BeastBreaker.UI.WeaponSelection;
    using System.Collections;
    using UnityEngine;

    public partial class HomeBaseMenuController : MonoBehaviour, ISceneDataReceiver
    {
        [SerializeField] private HomeBaseLocationsView homeBaseMenu;
        [SerializeField] private ExpeditionMenuView expeditionMenu;
        [SerializeField] private CompanionSelectMenuView companionSelectMenu;
        [SerializeField] private WeaponSelectMenuController weaponSelectMenuController;
        [SerializeField] private ExpeditionDetailsMenuController expeditionDetailsMenuController;

        /// <summary>
        /// Filled once in Awake; the order has no effect on navigation because each menu is matched
        /// by type.
        /// </summary>
        private MenuView[] allMenus;

        private void Awake()
        {
            // Every menu that is navigated to has to be listed here; a menu left out would never
            // be shown or hidden by NavigateToMenu.
            allMenus = new MenuView[] { homeBaseMenu, expeditionMenu, companionSelectMenu, 
                weaponSelectMenuController, expeditionDetailsMenuController};
            StartCoroutine(WaitToNavigate());
        }

        // Wait a frame to navigate so subscribers have time to initialize
        private IEnumerator WaitToNavigate()
        {
            yield return null;
            NavigateToExpeditionMenu();
        }

        private void OnEnable()
        {
            // Several events lead to the same destination; for example, both cancel and select in
            // the weapon menu return to the details menu.
            homeBaseMenu.onNavigateToExpeditions += NavigateToExpeditionMenu;
            expeditionMenu.onNavigateBack += NavigateToHomeBaseMenu;
            expeditionMenu.onChooseExpedition += OnExpeditionChosen;
            companionSelectMenu.onConfirmCompanions += OnCompanionsConfirmed;
            companionSelectMenu.onNavigateBack += NavigateToExpeditionDetailsMenu;
            weaponSelectMenuController.onNavigateBack += NavigateToExpeditionDetailsMenu;
            weaponSelectMenuController.onWeaponSelected += NavigateToExpeditionDetailsMenu;
            expeditionDetailsMenuController.onNavigateBack += NavigateToExpeditionMenu;
            expeditionDetailsMenuController.onDepart += TransitionToExpedition;
            expeditionDetailsMenuController.onSwapArmor += NavigateToArmorSelectMenu;
            expeditionDetailsMenuController.onSwapWeapon += NavigateToWeaponSelectMenu;
            expeditionDetailsMenuController.onSwapCompanions += NavigateToCompanionSelectMenu;
        }

        private void OnDisable()
        {
            // Removes exactly the handlers added in OnEnable, so a disable and enable cycle leaves
            // one subscription per event.
            homeBaseMenu.onNavigateToExpeditions -= NavigateToExpeditionMenu;
            expeditionMenu.onNavigateBack -= NavigateToHomeBaseMenu;
            expeditionMenu.onChooseExpedition -= OnExpeditionChosen;
            companionSelectMenu.onConfirmCompanions -= OnCompanionsConfirmed;
            companionSelectMenu.onNavigateBack -= NavigateToExpeditionDetailsMenu;
            weaponSelectMenuController.onNavigateBack -= NavigateToExpeditionDetailsMenu;
            weaponSelectMenuController.onWeaponSelected -= NavigateToExpeditionDetailsMenu;
            expeditionDetailsMenuController.onNavigateBack -= NavigateToExpeditionMenu;
            expeditionDetailsMenuController.onDepart -= TransitionToExpedition;
            expeditionDetailsMenuController.onSwapArmor -= NavigateToArmorSelectMenu;
            expeditionDetailsMenuController.onSwapWeapon -= NavigateToWeaponSelectMenu;
            expeditionDetailsMenuController.onSwapCompanions -= NavigateToCompanionSelectMenu;
        }

        /// <summary>
        /// Calls Show on each menu that is a T, including subclasses, and Hide on every other menu.
        /// For example, NavigateToMenu&lt;ExpeditionMenuView&gt;() hides the four other menus. Show
        /// runs again even if the target is already visible.
        /// </summary>
        private void NavigateToMenu<T>() where T : MenuView
        {
            foreach (var menu in allMenus)
            {
                if (menu is T)
                    menu.Show();
                else
                    menu.Hide();
            }
        }

        private void NavigateToHomeBaseMenu() => NavigateToMenu<HomeBaseLocationsView>();
        private void NavigateToCompanionSelectMenu() => NavigateToMenu<CompanionSelectMenuView>();
        private void NavigateToWeaponSelectMenu() => NavigateToMenu<WeaponSelectMenuController>();
        private void NavigateToExpeditionDetailsMenu() => NavigateToMenu<ExpeditionDetailsMenuController>();

        // Armor is always shown locked (ArmorDetailsPanelView.Refresh(true)), so its swap never fires: there is no armor menu yet
        private void NavigateToArmorSelectMenu() { }

        /// <summary>
        /// Leaving for the expedition list discards the current choice; a new one arrives through
        /// OnExpeditionChosen.
        /// </summary>
        private void NavigateToExpeditionMenu()
        {
            GlobalGameData.I.selectedExpedition = null; // Clear this when navigating to expedition menu
            NavigateToMenu<ExpeditionMenuView>();
        }

        /// <summary>
        /// The expedition is stored before navigating because the details menu's Show reads it
        /// right away.
        /// </summary>
        private void OnExpeditionChosen(ExpeditionData expedition)
        {
            GlobalGameData.I.selectedExpedition = expedition;
            NavigateToExpeditionDetailsMenu();
        }

        /// <summary>
        /// Replaces the selection rather than appending to it: a previous list of two plus a
        /// confirmed array of one leaves exactly one companion.
        /// </summary>
        private void OnCompanionsConfirmed(CompanionData[] companions)
        {
            GlobalGameData.I.avatarData.selectedCompanions.Clear();
            GlobalGameData.I.avatarData.selectedCompanions.AddRange(companions);
            NavigateToExpeditionDetailsMenu();
        }

        /// <summary>
        /// Biomes flagged skipTracking go straight to the Encounter scene with a TrackingData built
        /// here; all other biomes load the Tracking scene with only the expedition.
        /// </summary>
        private void TransitionToExpedition()
        {
            var expedition = GlobalGameData.I.selectedExpedition;
            if (expedition.biome.skipTracking)
            {
                // Starting state for the encounter: beast stats come from the beast's identity and
                // level, there is no essence, there are three default consumable entries and an
                // empty stats array, and the player is not marked as having started the fight.
                TrackingData trackingData = new TrackingData
                {
                    beastIdentity = expedition.beast.identity,
                    beastStats = new BeastBreaker.Beasts.BeastStats(expedition.beast.identity, expedition.beast.level),
                    essenceType = BeastBreaker.Shared.EssenceType.None,
                    essenceStrength = 0,
                    consumables = new ConsumableData[3],
                    didPlayerStartFight = false,
                    stats = new BeastBreaker.Shared.StatTracking.StatData[0]
                };

                SceneTransitioner.I.TransitionToScene(SceneTransitioner.SceneID.Encounter, expedition, trackingData);
            }
            else
            {
                SceneTransitioner.I.TransitionToScene(SceneTransitioner.SceneID.Tracking, expedition);
            }
        }

        /// <summary>
        /// The scene data itself is ignored; receiving it only resets the selected expedition.
        /// </summary>
        public void OnReceivedData(SceneData data)
        {
            GlobalGameData.I.selectedExpedition = null; // Clear this when navigating to expedition menu
        }
    }
}
