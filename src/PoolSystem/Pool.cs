using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Utility.PoolSystem
{
    /// <summary>
    /// Create new dedicated pool class for dealing complex object...
    /// Create pool as static object and control all spawning and despawning of the object...
    /// Presume the obj passed for spawn is a default obj.
    /// </summary>
    public abstract class Pool { }


    public abstract class SimplePool<T> : Pool
    {
        /// <summary>
        /// Reuse is last-in, first-out; the stack holds items as object, so value types are boxed.
        /// </summary>
        Stack containerStack = new Stack();

        /// <summary>
        /// Instantiate or create new object.
        /// </summary>
        protected abstract T Create();

        protected virtual void OnDespawn(T obj) { (obj as IPoolCallback)?.OnDespawn(); }

        protected virtual void OnSpawn(T obj) { (obj as IPoolCallback)?.OnSpawn(); }

        protected virtual void OnCreate(T obj) { (obj as IPoolCallback)?.OnCreate(); }

        /// <summary>
        /// An empty stack creates a new item and calls OnCreate only; a reused item gets OnSpawn
        /// only, never both.
        /// </summary>
        public T Spawn()
        {
            T element = default(T);
            if (containerStack.Count == 0)
            {
                element = Create();
                OnCreate(element);
            }
            else
            {
                element = (T)containerStack.Pop();
                OnSpawn(element);
            }
            return element;
        }

        /// <summary>
        /// Despawn or set the element to inactive
        /// </summary>
        public void Despawn(T obj)
        {
            // Null is ignored, so it is never stored and later handed out.
            if (obj == null)
                return;
            OnDespawn(obj);
            // Nothing stops the same object being pushed twice, which would let two Spawn calls
            // return it.
            containerStack.Push(obj);
        }
    }
}
