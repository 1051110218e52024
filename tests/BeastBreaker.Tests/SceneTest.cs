/*
 * Sets up each test and gives it helpers that find UI by type and by name among the active scene's
 * root objects. Parallel test runs are turned off because the scene roots, the frame loop and
 * GlobalGameData are static and shared by every test.
 */
using System.Collections.Generic;
using System.Linq;
using BeastBreaker.Data;
using BeastBreaker.Examples;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeastBreaker.Tests
{
    // Every test begins from no game and a freshly loaded home base, and clicks by name as a user would
    public abstract class SceneTest
    {
        protected SceneTest()
        {
            // Clearing the avatar makes the next home base load start a new game.
            GlobalGameData.I.avatarData = null;
            HomeBaseScene.Register();
            LoadHomeBase();
        }

        protected static AvatarData Avatar => GlobalGameData.I.avatarData;

        /// <summary>
        /// Two frame steps, as in Program: the first runs Start of the new behaviours, and the
        /// second resumes coroutines started in those Starts, which the first step's snapshot of
        /// coroutines left out.
        /// </summary>
        protected static void LoadHomeBase()
        {
            SceneManager.LoadScene("HomeBase");
            FrameLoop.Step();
            FrameLoop.Step();
        }

        protected static T[] Visible<T>() => SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(x => x.GetComponentsInChildren<T>()).ToArray();

        /// <summary>
        /// index picks among buttons of the same name in scene order, and ElementAt throws when
        /// there is no such button.
        /// </summary>
        protected static Button Button(string name, int index = 0) => Visible<Button>().Where(x => x.name == name).ElementAt(index);

        protected static void Click(string name, int index = 0)
        {
            var button = Button(name, index);
            // A disabled button fails the test instead of being clicked; the frame step that
            // follows runs Start and coroutines of whatever the click opened.
            Assert.True(button.interactable, name + " is disabled");
            button.onClick.Invoke();
            FrameLoop.Step();
        }

        protected static string[] Texts(Component under = null)
        {
            var texts = under == null ? Visible<TMP_Text>() : under.GetComponentsInChildren<TMP_Text>();
            var uiTexts = under == null ? Visible<Text>() : under.GetComponentsInChildren<Text>();
            // Disabled TMP_Text labels are left out while UI Text is always included, and the TMP
            // texts come first.
            return texts.Where(x => x.enabled).Select(x => x.text).Concat(uiTexts.Select(x => x.text)).ToArray();
        }

        /// <summary>
        /// Only SwordShield items, the one weapon type these tests use.
        /// </summary>
        protected static IEnumerable<Data.Equipment.Equipment> Inventory => Avatar.equipment.GetInventory(WeaponType.SwordShield);
    }
}
