/*
 * Hooks that SimplePool calls on pooled objects at creation, reuse and return.
 */
using UnityEngine;

namespace Utility.PoolSystem
{
    public interface IPoolCallback
    {
        void OnCreate();
        void OnSpawn();
        void OnDespawn();
    }
}
