/*
 * Pool of copies of one prefab, each parented under the pool; spawnedCount counts the copies in
 * use, always the first ones in the list.
 */
namespace BeastBreaker.UI
{
    using System.Collections.Generic;
    using UnityEngine;

    public class PrefabPool : MonoBehaviour
    {
        [SerializeField] private GameObject prefab;

        private readonly List<GameObject> instances = new List<GameObject>();
        private int spawnedCount;

        // Reuses a despawned instance before it makes a new one under the pool
        public T Spawn<T>()
        {
            // Three spawns make three copies; after DespawnAll, two spawns reuse the first two and
            // make none. Instantiate copies the prefab's inactive state, so SetActive(true) is
            // what shows each copy.
            if (spawnedCount == instances.Count)
                instances.Add(Instantiate(prefab, transform));

            var instance = instances[spawnedCount++];
            instance.SetActive(true);
            return instance.GetComponent<T>();
        }

        /// <summary>
        /// There is no single despawn: every copy is released at once and reused in the same order.
        /// </summary>
        public void DespawnAll()
        {
            foreach (var instance in instances)
                instance.SetActive(false);
            spawnedCount = 0;
        }
    }
}
