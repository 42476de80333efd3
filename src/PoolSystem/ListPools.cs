/*
 * Keeps one shared list pool per element type and creates it on the first Spawn or Despawn for
 * that type. Returned lists are cleared before they are stacked, so Spawn always hands out an
 * empty list, fresh or recycled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Utility.PoolSystem
{
    public class ListPools
    {
        /// <summary>
        /// Keyed by element type T, and each value is a ListPool&lt;T&gt;, so the as-casts below
        /// match.
        /// </summary>
        static Dictionary<Type, Pool> pools = new Dictionary<Type, Pool>();

        class ListPool<T> : SimplePool<List<T>>
        {
            protected override List<T> Create()
            {
                return new List<T>();
            }

            protected override void OnDespawn(List<T> obj)
            {
                base.OnDespawn(obj);
                obj.Clear();
            }
        }
        
        public static List<T> Spawn<T>()
        {
            var tp = typeof(T);
            if(!pools.ContainsKey(tp))
            {
                pools.Add(tp, new ListPool<T>());
            }


            return (pools[tp] as ListPool<T>).Spawn();
        }

        /// <summary>
        /// This may create the pool first, so lists that were created with new elsewhere can be
        /// handed over too.
        /// </summary>
        public static void Despawn<T>(List<T> list)
        {
            var tp = typeof(T);
            if (!pools.ContainsKey(tp))
            {
                pools.Add(tp, new ListPool<T>());
            }

            (pools[tp] as ListPool<T>).Despawn(list);
        }
    }
}
