// Does the part of Unity's scene files: builds the home-base scene in code (views under their menus,
// prefabs for the pools, the game's settings and content in the serialized fields), and the stand-in
// scenes of the rest of the game that Depart goes to.
using System.Linq;
using System.Reflection;
using BeastBreaker.Data;
using BeastBreaker.Data.Equipment;
using BeastBreaker.UI;
using BeastBreaker.UI.ExpeditionDetails;
using BeastBreaker.UI.WeaponSelection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace BeastBreaker.Examples
{
    /// <summary>
    /// Every builder here returns the component it added, or the node for prefabs, so a call can
    /// sit directly as a value in a parent's field list; the only state shared between calls is the
    /// static asset fields below.
    /// </summary>
    public static class HomeBaseScene
    {
        /// <summary>
        /// The names registered here must match the names loaded elsewhere: SceneTransitioner loads
        /// SceneID.ToString(), which gives "Tracking" or "Encounter", and SceneDataView loads
        /// "HomeBase" to return.
        /// </summary>
        public static void Register()
        {
            SceneManager.RegisterScene("HomeBase", Build);
            // Each lambda passes its scene's name to BuildStandIn, so the root node of the built
            // scene carries that name.
            SceneManager.RegisterScene("Tracking", () => BuildStandIn("Tracking"));
            SceneManager.RegisterScene("Encounter", () => BuildStandIn("Encounter"));
        }

        // The game's data assets, which outlive the scenes as Unity's assets do
        private static readonly CompanionData hound = Companion("Hound", "Sniffs out the beast's trail");
        private static readonly CompanionData falcon = Companion("Falcon", "Scouts ahead");
        private static readonly CompanionData golem = Companion("Golem", "Takes one blow for you");
        /// <summary>
        /// Biome derives locationCount from the name array, so each biome here has three locations
        /// and two beast kinds; marsh goes to the initializer only as a past biome, yet all three
        /// get a map region in ExpeditionMenu.
        /// </summary>
        private static readonly BiomeData forest = Biome("Forest", 5, false, new[] { "Old Grove", "Mossy Hollow", "Fallen Oak" }, "Wolf", "Stag");
        private static readonly BiomeData caves = Biome("Caves", 6, true, new[] { "Echo Hall", "Crystal Pit", "Deep Tunnel" }, "Bat", "Wyrm");
        private static readonly BiomeData marsh = Biome("Marsh", 4, false, new[] { "Sunken Road", "Reed Bank", "Bog Heart" }, "Toad", "Heron");
        /// <summary>
        /// All three pieces are SwordEquipment, so all report WeaponType.SwordShield; a null
        /// ability leaves that slot empty, and GetAllAbilities skips it, so Oak Shield yields just
        /// Bash.
        /// </summary>
        private static readonly Equipment[] equipment =
        {
            Sword("Iron Sword", Ability("Cleave", "Strikes all in front"), null),
            Sword("Oak Shield", null, Ability("Bash", "Stuns with the shield")),
            Sword("Knight's Set", Ability("Riposte", "Strikes back"), Ability("Parry", "Turns a blow aside"))
        };

        // Builds the scene inactive; loading it activates it
        public static GameObject Build()
        {
            // One tooltip prefab is built first and shared: the weapon menu's tooltip pool and the
            // ability views of both equipped views all reference this same inactive object.
            var tooltip = TooltipPrefab();

            // The root is inactive: in Unity a component added to an inactive object gets Awake
            // only when the object is activated, so each field set through Add is already in place
            // when the components wake.
            var root = Node("HomeBase", null, false);
            // Values are written straight into GameDataInitializer's fields by name; hound is both
            // selected and unlocked, and with these tables LinearTable.GetValue gives 2 + x for
            // beast level and 10 + 5x for renown reward, so x = 3 yields 5 and 25.
            Add<GameDataInitializer>(root,
                "availableEquipment", equipment,
                "unlockedWeapons", new[] { WeaponType.SwordShield },
                "unlockedSlots", 2,
                "selectedCompanions", new[] { hound },
                "unlockedCompanions", new[] { hound, falcon },
                "beastLevelTable", new LinearTable { start = 2, step = 1 },
                "renownRewardTable", new LinearTable { start = 10, step = 5 },
                "currentBiomes", new[] { forest, caves },
                "pastBiomes", new[] { marsh });
            // C# evaluates the arguments left to right, so root's children are added as
            // HomeBaseMenu, ExpeditionBoard, CompanionSelect, WeaponSelect and ExpeditionDetails,
            // the order Screen walks them; each starts inactive.
            Add<HomeBaseMenuController>(root,
                "homeBaseMenu", HomeBaseMenu(root),
                "expeditionMenu", ExpeditionMenu(root, forest, caves, marsh),
                "companionSelectMenu", CompanionSelectMenu(root, hound, falcon, golem),
                "weaponSelectMenuController", WeaponSelectMenu(root, tooltip),
                "expeditionDetailsMenuController", ExpeditionDetailsMenu(root, tooltip));
            return root;
        }

        /// <summary>
        /// Builds a root named after the scene, inactive like Build's, holding one SceneDataView
        /// with an empty Data label and a ReturnHome button.
        /// </summary>
        public static GameObject BuildStandIn(string sceneName)
        {
            var root = Node(sceneName, null, false);
            Add<SceneDataView>(root, "dataText", Label(root, "Data"), "returnButton", NewButton(root, "ReturnHome"));
            return root;
        }

        /// <summary>
        /// The menu node starts inactive while its Tabs child is active; the tab strip is its own
        /// HomeBaseLocationTabsView, handed in as locationButtons, and the four location nodes are
        /// its siblings.
        /// </summary>
        private static HomeBaseLocationsView HomeBaseMenu(GameObject root)
        {
            var menu = Node("HomeBaseMenu", root, false);
            var tabs = Node("Tabs", menu);
            return Add<HomeBaseLocationsView>(menu,
                "locationButtons", Add<HomeBaseLocationTabsView>(tabs,
                    "hearthButton", NewButton(tabs, "Hearth"),
                    "diningRoomButton", NewButton(tabs, "DiningRoom"),
                    "kitchenButton", NewButton(tabs, "Kitchen"),
                    "workshopButton", NewButton(tabs, "Workshop")),
                "hearthMenu", Location(menu, "Hearth", "The fire crackles in the hearth."),
                "diningRoomMenu", Location(menu, "DiningRoom", "The long table is set."),
                "kitchenMenu", Location(menu, "Kitchen", "A stew simmers in the kitchen."),
                "workshopMenu", Location(menu, "Workshop", "Tools hang in the workshop."),
                "readMailButton", NewButton(menu, "ReadMail"));
        }

        /// <summary>
        /// Returns the node itself rather than a component, named name + "Menu" (Hearth gives
        /// HearthMenu), inactive, with its text on a TMP_Text added directly to it.
        /// </summary>
        private static GameObject Location(GameObject menu, string name, string text)
        {
            var location = Node(name + "Menu", menu, false);
            Add<TMP_Text>(location).text = text;
            return location;
        }

        /// <summary>
        /// Each biome gets a map region named after its asset, holding a label, one pin per
        /// location and then its ExpeditionMapBiomeView; with the three biomes passed in that is
        /// three regions of three pins each.
        /// </summary>
        private static ExpeditionMenuView ExpeditionMenu(GameObject root, params BiomeData[] biomes)
        {
            var menu = Node("ExpeditionBoard", root, false);
            var map = Node("Map", menu);
            foreach (var biome in biomes)
            {
                var biomeNode = Node(biome.name, map);
                Add<TMP_Text>(biomeNode).text = biome.name;
                for (var i = 0; i < biome.locationCount; i++)
                    Pin(biomeNode);
                Add<ExpeditionMapBiomeView>(biomeNode, "biome", biome);
            }
            var list = Node("Expeditions", menu);
            // expeditionMap is added to the Map node only after every region exists; expedition
            // panels come from a pool whose prefab is an inactive template.
            return Add<ExpeditionMenuView>(menu,
                "expeditionList", Add<ExpeditionListView>(list, "expeditionPanelPool", Pool(list, ExpeditionPanelPrefab())),
                "expeditionMap", Add<ExpeditionMapView>(map),
                "backButton", NewButton(menu, "Back"));
        }

        /// <summary>
        /// The panel has three areas, NotEnoughRenown, NotEnoughClues and Unlocked, each a child
        /// node whose labels are legacy UI Text rather than TMP_Text; it also carries its own
        /// Prepare button and map pin.
        /// </summary>
        private static GameObject ExpeditionPanelPrefab()
        {
            // Prefab templates are built inactive and without a parent; Screen skips inactive
            // nodes, so only the active copies that PrefabPool.Spawn makes show up.
            var panel = Node("ExpeditionPanel", null, false);
            var renown = Node("NotEnoughRenown", panel);
            var clues = Node("NotEnoughClues", panel);
            var unlocked = Node("Unlocked", panel);
            Add<ExpeditionPanelView>(panel,
                "notEnoughRenownArea", renown, "notEnoughRenownText", UiText(renown, "Text"),
                "notEnoughCluesArea", clues, "notEnoughCluesDescription", UiText(clues, "Description"), "notEnoughCluesCounter", UiText(clues, "Counter"),
                "unlockedExpeditionArea", unlocked, "locationText", UiText(unlocked, "Location"), "titleText", UiText(unlocked, "Title"), "descriptionText", UiText(unlocked, "Description"),
                "prepareButton", NewButton(panel, "Prepare"),
                "pinView", Pin(panel));
            return panel;
        }

        /// <summary>
        /// Each pin is a node named Pin with an Image, which Screen prints with its colour, and a
        /// MapPinView, which is what gets returned.
        /// </summary>
        private static MapPinView Pin(GameObject parent)
        {
            var pin = Node("Pin", parent);
            pin.AddComponent<Image>();
            return pin.AddComponent<MapPinView>();
        }

        /// <summary>
        /// Gets every companion asset, including golem, which the initializer lists as neither
        /// selected nor unlocked; selected and available entries come from two separate pools.
        /// </summary>
        private static CompanionSelectMenuView CompanionSelectMenu(GameObject root, params CompanionData[] companions)
        {
            var menu = Node("CompanionSelect", root, false);
            var selected = Node("Selected", menu);
            var available = Node("Companions", menu);
            return Add<CompanionSelectMenuView>(menu,
                "allCompanions", companions,
                "selectedCompanionsPool", Pool(selected, SelectedCompanionPrefab()),
                "availableCompanionsPool", Pool(available, AvailableCompanionPrefab()),
                "cancelButton", NewButton(menu, "Cancel"),
                "selectButton", NewButton(menu, "Confirm"));
        }

        /// <summary>
        /// A slot has an Info child holding the name and description, and a sibling label reading
        /// Empty slot; the view is handed the Info node and that label's GameObject.
        /// </summary>
        private static GameObject SelectedCompanionPrefab()
        {
            var slot = Node("Slot", null, false);
            var info = Node("Info", slot);
            Add<SelectedCompanionView>(slot,
                "infoParent", info, "nameLabel", Label(info, "Name"), "descriptionLabel", Label(info, "Description"),
                "emptySlotLabel", Label(slot, "EmptySlot", "Empty slot").gameObject);
            return slot;
        }

        /// <summary>
        /// The row's TMP_Text and Button sit on the row node itself, and its (Selected) marker is
        /// passed as a GameObject rather than a label.
        /// </summary>
        private static GameObject AvailableCompanionPrefab()
        {
            var row = Node("Companion", null, false);
            Add<AvailableCompanionView>(row,
                "nameLabel", Add<TMP_Text>(row), "button", Add<Button>(row),
                "selectedLabel", Label(row, "Selected", "(Selected)").gameObject);
            return row;
        }

        /// <summary>
        /// Builds one tab, for SwordShield, the only WeaponType; weaponData pairs that tab with the
        /// equipped view built next, and the inventory pools spawn item rows and tooltips under
        /// separate Items and Tooltips nodes.
        /// </summary>
        private static WeaponSelectMenuController WeaponSelectMenu(GameObject root, GameObject tooltip)
        {
            var menu = Node("WeaponSelect", root, false);
            var tab = Node("SwordShieldTab", menu);
            // The toggle lives on a child node named SwordShield, so Screen numbers it under that
            // name rather than the tab's.
            var tabView = Add<WeaponTabView>(tab,
                "normalLabel", Label(tab, "Label", "Sword & Shield"), "lockedLabel", Label(tab, "LockedLabel", "Sword & Shield (locked)"),
                "tabToggle", Add<Toggle>(Node("SwordShield", tab)), "weapon", WeaponType.SwordShield);
            var equipped = Equipped(menu, tooltip);
            var inventory = Node("Inventory", menu);
            // The same tooltip object serves here as the tooltip pool's prefab and, through
            // Equipped, as each slot's tooltipViewPrefab.
            return Add<WeaponSelectMenuController>(menu,
                "weaponData", new[] { new WeaponSelectMenuController.WeaponUIData { tabView = tabView, equippedView = equipped } },
                "equipmentListView", Add<InventoryListView>(inventory,
                    "equipmentViewPool", Pool(Node("Items", inventory), InventoryEquipmentPrefab()),
                    "tooltipViewPool", Pool(Node("Tooltips", inventory), tooltip)),
                "cancelButton", NewButton(menu, "Cancel"),
                "selectButton", NewButton(menu, "Select"));
        }

        /// <summary>
        /// Builds one slot view per SwordComponentType, Sword first; ExpeditionDetailsMenu calls
        /// this too, so the weapon menu and the details panel each get their own EquippedView.
        /// </summary>
        private static EquippedView Equipped(GameObject parent, GameObject tooltip)
        {
            var equipped = Node("Equipped", parent);
            return Add<EquippedView>(equipped, "slotViews", new EquippedSlotView[]
            {
                Slot(equipped, SwordComponentType.Sword, tooltip),
                Slot(equipped, SwordComponentType.Shield, tooltip)
            });
        }

        private static SwordEquippedSlotView Slot(GameObject parent, SwordComponentType slot, GameObject tooltip)
        {
            // The node name comes from the enum name, giving SwordSlot and ShieldSlot.
            var node = Node(slot + "Slot", parent);
            return Add<SwordEquippedSlotView>(node, "slot", slot, "equipmentNameLabel", Label(node, "Equipment"), "abilityView", AbilityView(node, tooltip));
        }

        /// <summary>
        /// The tooltip attaches at the ability node's own transform; with a null tooltip the ?.
        /// leaves tooltipViewPrefab null.
        /// </summary>
        private static EquipmentAbilityView AbilityView(GameObject parent, GameObject tooltip)
        {
            var node = Node("Ability", parent);
            return Add<EquipmentAbilityView>(node,
                "nameLabel", Add<TMP_Text>(node), "tooltipAttachPoint", node.transform,
                "tooltipViewPrefab", tooltip?.GetComponent<EquipmentAbilityTooltipView>());
        }

        private static GameObject TooltipPrefab()
        {
            var tooltip = Node("Tooltip", null, false);
            Add<EquipmentAbilityTooltipView>(tooltip, "nameText", Label(tooltip, "Name"), "descriptionText", Label(tooltip, "Description"));
            return tooltip;
        }

        /// <summary>
        /// Each inventory row gets two ability views built with a null tooltip, so their
        /// tooltipViewPrefab stays null.
        /// </summary>
        private static GameObject InventoryEquipmentPrefab()
        {
            var item = Node("Item", null, false);
            Add<InventoryEquipmentView>(item,
                "nameLabel", Add<TMP_Text>(item), "button", Add<Button>(item),
                "abilityViews", new[] { AbilityView(item, null), AbilityView(item, null) });
            return item;
        }

        /// <summary>
        /// The beast and location fields get labels with no text; each panel is built by
        /// Panel&lt;T&gt;, which appends its own swap button and lock icon to the fields given.
        /// </summary>
        private static ExpeditionDetailsMenuController ExpeditionDetailsMenu(GameObject root, GameObject tooltip)
        {
            var menu = Node("ExpeditionDetails", root, false);
            var beast = Label(menu, "Beast");
            var location = Label(menu, "Location");
            var armor = Node("ArmorPanel", menu);
            var weapon = Node("WeaponPanel", menu);
            var companions = Node("CompanionsPanel", menu);
            return Add<ExpeditionDetailsMenuController>(menu,
                "beastNameText", beast,
                "locationNameText", location,
                "armorDetailsPanelView", Panel<ArmorDetailsPanelView>(armor, "SwapArmor"),
                "weaponDetailsPanelView", Panel<WeaponDetailsPanelView>(weapon, "SwapWeapon", "equippedView", Equipped(weapon, tooltip)),
                "companionsDetailsPanelView", Panel<CompanionsDetailsPanelView>(companions, "SwapCompanions",
                    "companionViewPool", Pool(Node("Companions", companions), CompanionDetailsPrefab())),
                "goBackButton", NewButton(menu, "Back"),
                "departButton", NewButton(menu, "Depart"));
        }

        /// <summary>
        /// fields must be name/value pairs, as Add reads them two at a time; the caller's pairs
        /// come first, then swapButton and lockIcon, so T must declare or inherit both.
        /// </summary>
        private static T Panel<T>(GameObject panel, string swapName, params object[] fields) where T : DetailsPanelView
        {
            // lockIcon is the GameObject of a label reading Locked, not the TMP_Text itself.
            return Add<T>(panel, fields.Concat(new object[]
            {
                "swapButton", NewButton(panel, swapName), "lockIcon", Label(panel, "Lock", "Locked").gameObject
            }).ToArray());
        }

        private static GameObject CompanionDetailsPrefab()
        {
            var companion = Node("Companion", null, false);
            Add<CompanionDetailsView>(companion, "nameText", Label(companion, "Name"), "descriptionText", Label(companion, "Description"));
            return companion;
        }

        /// <summary>
        /// Companion, Ability and Sword each create an in-memory asset whose asset name and
        /// displayName are the same string.
        /// </summary>
        private static CompanionData Companion(string name, string abilityDescription)
        {
            var companion = Asset<CompanionData>(name);
            companion.displayName = name;
            companion.abilityDescription = abilityDescription;
            return companion;
        }

        private static AbilityData Ability(string name, string description)
        {
            var ability = Asset<AbilityData>(name);
            ability.displayName = name;
            ability.generalDescription = description;
            return ability;
        }

        /// <summary>
        /// Every piece becomes a SwordEquipment whatever its name; either ability may be null.
        /// </summary>
        private static SwordEquipment Sword(string name, AbilityData swordAbility, AbilityData shieldAbility)
        {
            var sword = Asset<SwordEquipment>(name);
            sword.displayName = name;
            sword.swordAbility = swordAbility;
            sword.shieldAbility = shieldAbility;
            return sword;
        }

        private static BiomeData Biome(string name, int maxBeastLevel, bool skipTracking, string[] locationNames, params string[] beastKinds)
        {
            var biome = Asset<BiomeData>(name);
            biome.maxBeastLevel = maxBeastLevel;
            biome.skipTracking = skipTracking;
            biome.locationNames = locationNames;
            // locationCount is taken from the name array so the two agree; forest's three names
            // give three pins in ExpeditionMenu.
            biome.locationCount = locationNames.Length;
            // One BiomeBeastData per kind, with weight 1 and shard, growth and forge identities
            // weighted 2, 1 and 1; the arcane identity and minRenownLevel keep their defaults of
            // null and 0. Wolf gives Shard Wolf, Growth Wolf and Forge Wolf.
            biome.beasts = beastKinds.Select(kind => new BiomeBeastData
            {
                weight = 1,
                shardIdentity = Asset<BeastIdentity>("Shard " + kind),
                shardWeight = 2,
                growthIdentity = Asset<BeastIdentity>("Growth " + kind),
                growthWeight = 1,
                forgeIdentity = Asset<BeastIdentity>("Forge " + kind),
                forgeWeight = 1
            }).ToArray();
            return biome;
        }

        /// <summary>
        /// The constraint means BeastIdentity is a ScriptableObject too; each instance is created
        /// in memory rather than loaded and carries only the given name.
        /// </summary>
        private static T Asset<T>(string name) where T : ScriptableObject
        {
            var asset = ScriptableObject.CreateInstance<T>();
            asset.name = name;
            return asset;
        }

        /// <summary>
        /// The parent is set with worldPositionStays false and a null parent leaves the node at the
        /// scene root; a node set active still counts as inactive in the hierarchy while any
        /// ancestor is inactive.
        /// </summary>
        private static GameObject Node(string name, GameObject parent, bool active = true)
        {
            var node = new GameObject(name);
            node.SetActive(active);
            node.transform.SetParent(parent?.transform, false);
            return node;
        }

        /// <summary>
        /// text defaults to null, leaving the label empty; Screen skips null or empty text, so such
        /// labels only print once a view fills them.
        /// </summary>
        private static TMP_Text Label(GameObject parent, string name, string text = null)
        {
            var label = Add<TMP_Text>(Node(name, parent));
            label.text = text;
            return label;
        }

        /// <summary>
        /// Adds legacy UnityEngine.UI.Text, used only by the expedition panel prefab; Screen prints
        /// both Text and TMP_Text.
        /// </summary>
        private static Text UiText(GameObject parent, string name) => Add<Text>(Node(name, parent));

        private static Button NewButton(GameObject parent, string name) => Add<Button>(Node(name, parent));

        /// <summary>
        /// Only the prefab field is set; the pool node becomes the parent of every copy Spawn
        /// makes.
        /// </summary>
        private static PrefabPool Pool(GameObject node, GameObject prefab) => Add<PrefabPool>(node, "prefab", prefab);

        // Sets serialized fields by name, as the scene file would
        private static T Add<T>(GameObject node, params object[] fields) where T : Component
        {
            // AddComponent runs first, then pairs are written in order, fields[i] naming the field
            // and fields[i + 1] its value; an odd-length array throws IndexOutOfRangeException on
            // the last name, and a value of the wrong type makes SetValue throw.
            var component = node.AddComponent<T>();
            for (var i = 0; i < fields.Length; i += 2)
                Field(typeof(T), (string)fields[i]).SetValue(component, fields[i + 1]);
            return component;
        }

        private static FieldInfo Field(System.Type type, string name)
        {
            // GetField with NonPublic does not return private fields declared on a base class, so
            // the lookup climbs BaseType until one matches; a name found nowhere reaches a null
            // type and throws NullReferenceException.
            return type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) ?? Field(type.BaseType, name);
        }
    }
}
