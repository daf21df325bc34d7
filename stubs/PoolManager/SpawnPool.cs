// Small working replacement for PoolManager (PathologicalGames): a pool of inactive prefab instances
// under one object, with only the members the game calls.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class SpawnPool : MonoBehaviour
    {
        public string poolName;
        public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();
        private List<PrefabPool> prefabPools = new List<PrefabPool>();
        private bool m_dontDestroyOnLoad;

        public bool dontDestroyOnLoad
        {
            get { return m_dontDestroyOnLoad; }
            set
            {
                m_dontDestroyOnLoad = value;
                if (value)
                {
                    DontDestroyOnLoad(gameObject);
                }
            }
        }

        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            prefabPools.Add(prefabPool);
            for (int i = 0; i < prefabPool.preloadAmount; i++)
            {
                Make(prefabPool);
            }
        }

        /// <summary>
        /// A free instance, or a new one while the pool is not limited; null when none can be had.
        /// </summary>
        public Transform Spawn(string prefabName)
        {
            PrefabPool prefabPool = prefabPools.Find(p => p.prefab.name == prefabName);
            Transform item = prefabPool.instances.Find(t => !t.gameObject.activeSelf);
            // A limited pool here never grows past its preloaded instances, as this stub has no
            // limitAmount, unlike PoolManager, whose limitAmount sets the cap.
            if (item == null && !prefabPool.limitInstances)
            {
                item = Make(prefabPool);
            }
            if (item != null)
            {
                item.gameObject.SetActive(true);
            }
            return item;
        }

        public void Despawn(Transform instance)
        {
            instance.gameObject.SetActive(false);
        }

        private Transform Make(PrefabPool prefabPool)
        {
            Transform item = Instantiate(prefabPool.prefab);
            item.SetParent(transform);
            item.gameObject.SetActive(false);
            prefabPool.instances.Add(item);
            return item;
        }
    }

    public class PrefabPool
    {
        public Transform prefab;
        public int preloadAmount;
        public bool limitInstances;
        internal List<Transform> instances = new List<Transform>();

        public PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
        }
    }
}
