using System;
using UnityEngine;

namespace Utility.PoolSystem
{
    /// <summary>
    /// Pool of gameobject inherited from SimplePool.
    /// Presume that the spawned object had been set to default absolutely before spawn it.
    /// </summary>
    public class GameObjectPool : SimplePool<Transform>
    {
        Transform prefab;

        public GameObjectPool(Transform prefab)
        {
            this.prefab = prefab;
        }

        protected override Transform Create()
        {
            return UnityEngine.Object.Instantiate(prefab);
        }

        /// <summary>
        /// Returned objects are hidden, unparented and reset to origin, identity rotation and unit
        /// scale, so spawned copies start from that state.
        /// </summary>
        protected override void OnDespawn(Transform obj)
        {
            base.OnDespawn(obj);
            obj.gameObject.SetActive(false);
            //removed from hierarchy..
            obj.SetParent(null);
            obj.position = Vector3.zero;
            obj.rotation = Quaternion.identity;
            obj.localScale = Vector3.one;
        }

        protected override void OnSpawn(Transform obj)
        {
            base.OnSpawn(obj);
            // Only reused objects pass through OnSpawn; newly instantiated ones keep the prefab's
            // active state.
            obj.gameObject.SetActive(true);
        }
    }
}
