/*
 * Picks one element uniformly with Random.Range, whose maximum is exclusive; an empty array or
 * list throws.
 */
namespace Vo
{
    using System.Collections.Generic;
    using UnityEngine;

    public static class RandomUtils
    {
        public static T PickRandomFromArray<T>(T[] array) => array[Random.Range(0, array.Length)];

        public static T PickRandom<T>(List<T> list) => list[Random.Range(0, list.Count)];
    }
}
