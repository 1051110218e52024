/*
 * Drives the home base menus as a user would: each test clicks buttons found by name, lets a frame
 * pass, then reads the visible texts, buttons and images, or the avatar data in GlobalGameData.
 * The tests cover new-game defaults and expedition generation, the expedition board and its map
 * pins, the location tabs, the expedition details, weapon and companion selection, and the
 * departure to the Tracking or Encounter scene. After a load the expedition board is already
 * showing, so several tests start with Click("Back") or Click("Prepare").
 */
using System.Linq;
using BeastBreaker.Data;
using BeastBreaker.UI;
using BeastBreaker.UI.WeaponSelection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace BeastBreaker.Tests
{
    public class HomeBaseMenuTests : SceneTest
    {
        [Fact]
        public void NewGameMakesTheAvatarAndEveryLoadRegeneratesTheExpeditions()
        {
            // The constructor cleared avatarData, so these values are the new game that the first
            // home base load created.
            Assert.Equal(2, Avatar.companionSlots);
            Assert.Equal(new[] { "Hound" }, Avatar.selectedCompanions.Select(x => x.displayName));
            Assert.Equal(new[] { "Hound", "Falcon" }, Avatar.unlockedCompanions.Select(x => x.displayName));
            // Inventory counts only SwordShield items, so three is the number of items of that
            // weapon type.
            Assert.Equal(3, Inventory.Count());
            Assert.Equal(new[] { WeaponType.SwordShield }, Avatar.equipment.unlockedWeapons);
            Assert.Equal(new[] { "Forest", "Caves" }, Avatar.currentBiomes.Select(x => x.name));
            Assert.Equal(new[] { "Marsh" }, Avatar.pastBiomes.Select(x => x.name));

            // A second load must keep the very same avatar object instead of starting a new game.
            var avatar = Avatar;
            LoadHomeBase();
            Assert.Same(avatar, Avatar);

            // One normal and one challenging per current biome, one per past biome at its maximum level
            var expeditions = Avatar.availableExpeditions;
            // Expeditions must come biome by biome, with the normal expedition before the
            // challenging one, which gives five for two current biomes and one past biome.
            var biomes = new[] { Avatar.currentBiomes[0], Avatar.currentBiomes[0], Avatar.currentBiomes[1], Avatar.currentBiomes[1], Avatar.pastBiomes[0] };
            // Target levels are 2 for normal and 4 for challenging, and the beast may land one
            // level to either side: 1 to 3 for normal, 3 to 5 for challenging.
            var levels = new[] { 2, 4, 2, 4, Avatar.pastBiomes[0].maxBeastLevel };
            Assert.Equal(biomes, expeditions.Select(x => x.biome));
            for (var i = 0; i < expeditions.Count; i++)
            {
                Assert.InRange(expeditions[i].beast.level, levels[i] - 1, levels[i] + 1);
                // The reward is 10 plus 5 per beast level: a level 3 beast gives 10 + 15 = 25.
                Assert.Equal(10 + 5 * expeditions[i].beast.level, expeditions[i].renownReward);
                Assert.Contains(expeditions[i].locationName, biomes[i].locationNames);
                // pinIndex picks one of the biome's map pins, so it must lie in 0 to locationCount
                // - 1.
                Assert.InRange(expeditions[i].pinIndex, 0, biomes[i].locationCount - 1);
            }
            // The two expeditions of one current biome must sit on different pins of that biome's
            // map.
            Assert.NotEqual(expeditions[0].pinIndex, expeditions[1].pinIndex);
            Assert.NotEqual(expeditions[2].pinIndex, expeditions[3].pinIndex);
        }

        [Fact]
        public void BoardListsAPanelPerExpeditionAndColoursTheMapPins()
        {
            var expeditions = Avatar.availableExpeditions;
            // The board shown right after the load has one panel per available expedition.
            Assert.Equal(expeditions.Count, Visible<ExpeditionPanelView>().Length);

            // The map views are expected in this order: current biomes first, then past ones.
            var biomes = Avatar.currentBiomes.Concat(Avatar.pastBiomes).ToArray();
            var maps = Visible<ExpeditionMapBiomeView>();
            for (var b = 0; b < biomes.Length; b++)
            {
                // Every Image under a biome map is treated as a pin, and its position in the list
                // is its pinIndex.
                var pins = maps[b].GetComponentsInChildren<Image>();
                for (var i = 0; i < pins.Length; i++)
                {
                    var expedition = expeditions.FirstOrDefault(x => x.biome == biomes[b] && x.pinIndex == i);
                    // A pin is enabled only while an expedition uses it, and then it takes that
                    // expedition's pinColor; an unused pin stays white.
                    Assert.Equal(expedition != null, pins[i].enabled);
                    Assert.Equal(expedition?.pinColor ?? Color.white, pins[i].color);
                }
            }

            // Prepare opens the details of its expedition once, also on the board's second showing
            Click("Back");
            Click("ReadMail");
            var chosen = 0;
            // The handler counts how often a choice is raised after the board is shown again; the
            // expected 1 means one click raises it a single time.
            Visible<ExpeditionListView>()[0].onChooseExpedition += x => chosen++;
            // The fourth Prepare button belongs to expeditions[3], the challenging expedition of
            // the second current biome.
            Click("Prepare", 3);
            Assert.Equal(1, chosen);
            // The choice is stored as GlobalGameData's selectedExpedition, and the details screen
            // names its beast.
            Assert.Same(expeditions[3], GlobalGameData.I.selectedExpedition);
            Assert.Contains(expeditions[3].beast.displayName, Texts());

            // Back from the details clears the selection, and a second Back leaves the board for
            // the home base locations.
            Click("Back");
            Assert.Null(GlobalGameData.I.selectedExpedition);
            Click("Back");
            Assert.Single(Visible<HomeBaseLocationsView>());
        }

        [Fact]
        public void BoardPanelShowsRenownLockClueLockOrTheExpedition()
        {
            var expeditions = Avatar.availableExpeditions;
            // Quest requirements are put on the live expeditions, then the board is reopened so
            // its panels are built again from them.
            expeditions[0].quest = ScriptableObject.CreateInstance<QuestData>();
            expeditions[0].quest.renownRequired = 3;
            expeditions[1].quest = ScriptableObject.CreateInstance<QuestData>();
            expeditions[1].quest.cluesRequired = 2;
            expeditions[1].quest.descriptionWhileMissingClues = new[] { "No clue yet", "One clue found" };
            // With cluesFound 1, the expected description is the entry at index 1 of
            // descriptionWhileMissingClues.
            expeditions[1].cluesFound = 1;
            Click("Back");
            Click("ReadMail");

            var panels = Visible<ExpeditionPanelView>();
            // A locked panel shows only its lock: the renown line alone, or the clue description
            // and the count.
            Assert.Equal(new[] { "Unlocked at Renown Level 3" }, Texts(panels[0]));
            Assert.Equal(new[] { "One clue found", "1 / 2 Clues Found" }, Texts(panels[1]));
            var open = expeditions[2];
            // An open panel lists the location, the beast name and the reward, in that order.
            Assert.Equal(new[] { $"{open.biome.name} / {open.locationName}", open.beast.displayName, $"Renown Reward: {open.renownReward}" }, Texts(panels[2]));
        }

        [Fact]
        public void HomeBaseOpensTheHearthAndTabsSwitchLocations()
        {
            // Back from the board lands on the hearth; each tab then replaces the single location
            // text, and Hearth brings the first text back.
            Click("Back");
            Assert.Equal(new[] { "The fire crackles in the hearth." }, Texts());
            Click("Kitchen");
            Assert.Equal(new[] { "A stew simmers in the kitchen." }, Texts());
            Click("DiningRoom");
            Assert.Equal(new[] { "The long table is set." }, Texts());
            Click("Workshop");
            Assert.Equal(new[] { "Tools hang in the workshop." }, Texts());
            Click("Hearth");
            Assert.Equal(new[] { "The fire crackles in the hearth." }, Texts());

            // ReadMail from the home base opens the expedition menu again.
            Click("ReadMail");
            Assert.Single(Visible<ExpeditionMenuView>());
        }

        [Fact]
        public void DetailsShowTheExpeditionWithArmorLockedAndDepartDisabledWhileNothingIsEquipped()
        {
            var expedition = Avatar.availableExpeditions[1];
            // The second Prepare button opens the details of expeditions[1].
            Click("Prepare", 1);

            var texts = Texts();
            // The first two texts name the beast and the location.
            Assert.Equal(new[] { expedition.beast.displayName, expedition.locationName }, texts.Take(2));
            Assert.False(Button("SwapArmor").interactable);
            // Next come the locked armor slot, two '-' placeholders while nothing is equipped,
            // then the selected Hound and its description.
            Assert.Equal(new[] { "Locked", "-", "-", "Hound", "Sniffs out the beast's trail" }, texts.Skip(2));
            // Depart stays disabled until a weapon is equipped, which is why the departure tests
            // equip one first.
            Assert.False(Button("Depart").interactable);
        }

        [Fact]
        public void WeaponSelectionEquipsOnACopyThatSelectKeepsAndCancelDrops()
        {
            Click("Prepare");
            Click("SwapWeapon");
            // Select starts disabled because nothing has been picked yet.
            Assert.False(Button("Select").interactable);
            // Clicking an item equips it on the screen's copy of the equipment, and its label and
            // the equipped view show that at once.
            Click("Item");
            Assert.Contains("Iron Sword (Equipped)", Texts());
            Assert.Equal(new[] { "Iron Sword", "Cleave", "-" }, Texts(Visible<EquippedView>()[0]));
            // A second click on the same item unequips it, so Select is disabled again.
            Click("Item");
            Assert.Contains("Iron Sword", Texts());
            Assert.False(Button("Select").interactable);

            Click("Item", 2);
            // Cancel throws the copy away: the avatar's real SwordShield slot stays empty and
            // Depart stays disabled.
            Click("Cancel");
            Assert.Empty(Avatar.equipment.GetEquipped(WeaponType.SwordShield));
            Assert.False(Button("Depart").interactable);

            Click("SwapWeapon");
            Click("Item", 2);
            // The third item, the Knight's Set, fills the equipped view with four entries.
            Assert.Equal(new[] { "Knight's Set", "Riposte", "Knight's Set", "Parry" }, Texts(Visible<EquippedView>()[0]));
            // Select writes the copy back to the avatar, which enables Depart, and the equipped
            // view still shows the set.
            Click("Select");
            Assert.Equal(new[] { "Knight's Set" }, Avatar.equipment.GetEquipped(WeaponType.SwordShield).Select(x => x.displayName));
            Assert.True(Button("Depart").interactable);
            Assert.Equal(new[] { "Knight's Set", "Riposte", "Knight's Set", "Parry" }, Texts(Visible<EquippedView>()[0]));
        }

        [Fact]
        public void WeaponSelectionShowsTooltipsOnHoverAndLocksATabNotUnlocked()
        {
            Click("Prepare");
            Click("SwapWeapon");
            // The third inventory row is the Knight's Set, as in the previous test.
            var row = Visible<InventoryEquipmentView>()[2];
            // Hover is simulated by calling the handlers directly with null event data.
            row.OnPointerEnter(null);
            // Hovering a row opens one tooltip per ability, each giving the ability's name and its
            // description.
            Assert.Equal(new[] { "Riposte", "Strikes back", "Parry", "Turns a blow aside" }, Visible<EquipmentAbilityTooltipView>().SelectMany(x => Texts(x)));
            row.OnPointerExit(null);
            Assert.Empty(Visible<EquipmentAbilityTooltipView>());

            Click("Item", 2);
            var slotAbility = Visible<EquippedView>()[0].GetComponentsInChildren<EquipmentAbilityView>()[1];
            // The second ability of the first equipped slot is Parry; hovering it adds a tooltip's
            // name and description after its own label.
            slotAbility.OnPointerEnter(null);
            Assert.Equal(new[] { "Parry", "Parry", "Turns a blow aside" }, Texts(slotAbility));
            slotAbility.OnPointerExit(null);
            Assert.Equal(new[] { "Parry" }, Texts(slotAbility));

            Click("Cancel");
            // The unlocked weapons are cleared on the live avatar, and the selection is then
            // reopened so the tabs are built from the changed data.
            Avatar.equipment.unlockedWeapons.Clear();
            Click("SwapWeapon");
            var tab = Visible<WeaponTabView>()[0];
            // With SwordShield no longer unlocked, its tab can't be toggled and its label says it
            // is locked.
            Assert.False(tab.toggle.interactable);
            Assert.Equal(new[] { "Sword & Shield (locked)" }, Texts(tab));
        }

        [Fact]
        public void CompanionSelectionKeepsToTheSlotsAndLockedCompanions()
        {
            // One slot instead of the new game's two: the Hound already fills it, so the first
            // click on the Falcon below changes nothing.
            Avatar.companionSlots = 1;
            Click("Prepare");
            Click("SwapCompanions");
            // The third companion has not been unlocked, so it reads LOCKED and its button can't
            // be clicked.
            Assert.Equal("LOCKED", Visible<AvailableCompanionView>()[2].GetComponent<TMP_Text>().text);
            Assert.False(Button("Companion", 2).interactable);

            Click("Companion", 1);
            Assert.Equal(new[] { "Hound" }, Visible<SelectedCompanionView>().Select(x => x.companionData.displayName));
            // Clicking the selected Hound frees the slot, and the Falcon then fits.
            Click("Companion", 0);
            Assert.Equal(new[] { "Empty slot" }, Texts(Visible<SelectedCompanionView>()[0]));
            Click("Companion", 1);
            // Confirm writes the choice to the avatar, and the details show the Falcon's
            // description.
            Click("Confirm");
            Assert.Equal(new[] { "Falcon" }, Avatar.selectedCompanions.Select(x => x.displayName));
            Assert.Contains("Scouts ahead", Texts());

            Click("SwapCompanions");
            // Clicking the Falcon deselects it on the screen's copy, and Cancel throws that change
            // away.
            Click("Companion", 1);
            Click("Cancel");
            Assert.Equal(new[] { "Falcon" }, Avatar.selectedCompanions.Select(x => x.displayName));
        }

        [Fact]
        public void DepartGoesToTrackingOrForABiomeThatSkipsItToTheEncounter()
        {
            // Equipping the first SwordShield item makes Depart clickable.
            Avatar.equipment.Equip(Inventory.First());
            var tracked = Avatar.availableExpeditions[0];
            Click("Prepare", 0);
            // Expedition 0 is in the Forest, whose departure loads Tracking, and SceneDataView
            // prints what it received.
            Click("Depart");
            Assert.Equal("Tracking", SceneManager.GetActiveScene().name);
            Assert.Equal($"Tracking: {tracked.beast.displayName}, level {tracked.beast.level}, at Forest / {tracked.locationName}", Texts()[0]);

            Click("ReturnHome");
            var encounter = Avatar.availableExpeditions[2];
            Click("Prepare", 2);
            // Expedition 2 is in the Caves, which skips Tracking; the Encounter scene also gets
            // tracking data for the same beast and level, with essence None and three consumable
            // slots.
            Click("Depart");
            Assert.Equal("Encounter", SceneManager.GetActiveScene().name);
            var beast = $"{encounter.beast.displayName}, level {encounter.beast.level}";
            Assert.Equal($"Encounter: {beast}, at Caves / {encounter.locationName}; tracking data: {beast}, essence None, 3 consumable slots", Texts()[0]);
        }

        [Fact]
        public void LoadingTheHomeBaseAfterATransitionHandsItTheDataThatClearsTheSelectedExpedition()
        {
            Avatar.equipment.Equip(Inventory.First());
            Click("Prepare", 0);
            Click("Depart");
            // The selection survives the move to the Tracking scene.
            Assert.NotNull(GlobalGameData.I.selectedExpedition);

            // The button is invoked without Click's frame step, so the selection must already be
            // cleared inside LoadScene, before any Start or coroutine runs.
            Button("ReturnHome").onClick.Invoke();
            Assert.Equal("HomeBase", SceneManager.GetActiveScene().name);
            Assert.Null(GlobalGameData.I.selectedExpedition);
        }
    }
}
