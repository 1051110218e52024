namespace Vo
{
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public class WeightedRandom<T>
    {
        private readonly List<T> choices = new List<T>();
        private readonly List<int> weights = new List<int>();

        public void AddChoice(T choice, int weight)
        {
            choices.Add(choice);
            weights.Add(weight);
        }

        // Picks a choice with a chance proportional to its weight, or default when no weight is above 0
        public T Select()
        {
            var roll = Random.Range(0, weights.Sum());
            for (var i = 0; i < choices.Count; i++)
            {
                roll -= weights[i];
                if (roll < 0)
                    return choices[i];
            }
            return default;
        }
    }
}
