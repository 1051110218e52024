/*
 * Quest asset with the renown and clue counts required, plus texts used while clues are missing.
 */
namespace BeastBreaker.Data
{
    using UnityEngine;

    public class QuestData : ScriptableObject
    {
        public int renownRequired;
        public int cluesRequired;
        public string[] descriptionWhileMissingClues;
    }
}
