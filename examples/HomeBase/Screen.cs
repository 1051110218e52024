// Prints what the screen would show, numbering what can be clicked or pointed at, and carries out
// the typed commands that stand in for the mouse.
using System.Collections.Generic;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace BeastBreaker.Examples
{
    /// <summary>
    /// Print and Run share the elements list: Print numbers each clickable or pointable component
    /// in the order it walks the tree, and Run resolves a typed number against the list from the
    /// latest Print.
    /// </summary>
    public class Screen
    {
        private readonly List<Component> elements = new List<Component>();

        public string Print()
        {
            // Cleared on every print so numbering starts at 1 and matches exactly what was last
            // shown.
            elements.Clear();
            var output = new StringBuilder($"scene: {SceneManager.GetActiveScene().name}\n");
            foreach (var root in SceneManager.GetActiveScene().GetRootGameObjects())
                Print(root, 1, output);
            return output.ToString();
        }

        private void Print(GameObject node, int depth, StringBuilder output)
        {
            // Only activeSelf is checked, and returning here skips the whole subtree, so children
            // of an inactive node stay hidden even when active themselves.
            if (!node.activeSelf)
                return;
            var indent = new string(' ', depth * 2);
            foreach (var component in node.GetComponents<Component>())
            {
                // Each component gives at most one line, from the first case it matches; Button
                // and Toggle come before IPointerEnterHandler because Unity's Selectable
                // implements that interface, so they are numbered as click targets.
                var line = component switch
                {
                    Text text when text.enabled => text.text,
                    TMP_Text text when text.enabled => text.text,
                    Button button => Number(button) + (button.interactable ? "" : " (disabled)"),
                    Toggle toggle => Number(toggle) + (toggle.isOn ? " on" : " off") + (toggle.interactable ? "" : " (disabled)"),
                    IPointerEnterHandler => Number(component) + " (point)",
                    Image image when image.enabled => $"{node.name}: {image.color}",
                    _ => null
                };
                if (!string.IsNullOrEmpty(line))
                    output.Append(indent).Append(line).Append('\n');
            }
            foreach (Transform child in node.transform)
                Print(child.gameObject, depth + 1, output);
        }

        /// <summary>
        /// Adds before counting, so the first element gets [1] and each element sits at index
        /// number minus one.
        /// </summary>
        private string Number(Component element)
        {
            elements.Add(element);
            return $"[{elements.Count}] {element.name}";
        }

        // Returns what went wrong, or null when the command was carried out
        public string Run(string command)
        {
            // Exactly two words are accepted and the number must fall in 1..Count; before any
            // Print the list is empty and every number is rejected.
            var words = command.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            if (words.Length != 2 || !int.TryParse(words[1], out var number) || number < 1 || number > elements.Count)
                return $"unknown command or number: {command} (try: click N, enter N, exit N, quit)";

            // Matched on the verb and element together: click 3 on an interactable Button invokes
            // onClick and on a Toggle flips isOn; a disabled control, or a verb the element does
            // not support, falls through to the cannot message.
            switch (words[0], elements[number - 1])
            {
                case ("click", Button button) when button.interactable:
                    button.onClick.Invoke();
                    return null;
                case ("click", Toggle toggle) when toggle.interactable:
                    toggle.isOn = !toggle.isOn;
                    return null;
                case ("enter", IPointerEnterHandler target):
                    target.OnPointerEnter(new PointerEventData());
                    return null;
                case ("exit", IPointerExitHandler target):
                    target.OnPointerExit(new PointerEventData());
                    return null;
            }
            return $"cannot {command}";
        }
    }
}
