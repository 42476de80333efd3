/*
 * Checks the pooling contract. SimplePool subclasses record which hooks fire and in what order,
 * ListPools is checked for reuse and clearing, and GameObjectPool for copying the prefab and
 * resetting a returned Transform.
 */
using System.Collections.Generic;
using UnityEngine;
using Utility.PoolSystem;
using Xunit;

namespace Tests
{
    public class PoolTests
    {
        class Item { }

        /// <summary>
        /// Logs each hook it overrides, so the expected lists below show which hooks a call fires.
        /// </summary>
        class RecordingPool : SimplePool<Item>
        {
            public List<string> Log = new List<string>();
            protected override Item Create() => new Item();
            protected override void OnCreate(Item obj) => Log.Add("create");
            protected override void OnSpawn(Item obj) => Log.Add("spawn");
            protected override void OnDespawn(Item obj) => Log.Add("despawn");
        }

        [Fact]
        public void SimplePoolCreatesThenReusesLastInFirstOut()
        {
            var pool = new RecordingPool();
            var first = pool.Spawn();
            var second = pool.Spawn();
            Assert.NotSame(first, second);
            // A freshly created item gets only the create hook, not spawn.
            Assert.Equal(new[] { "create", "create" }, pool.Log);

            pool.Despawn(first);
            pool.Despawn(second);
            // Despawning null is expected not to throw; the log is then cleared so only what Spawn
            // does next is checked.
            pool.Despawn(null);
            pool.Log.Clear();
            // Items come back last in, first out: second was returned last, so it is handed out
            // first.
            Assert.Same(second, pool.Spawn());
            Assert.Same(first, pool.Spawn());
            Assert.Equal(new[] { "spawn", "spawn" }, pool.Log);
            // Both pooled items are out again, so this Spawn must create one, as the third log
            // entry confirms.
            Assert.NotNull(pool.Spawn());
            Assert.Equal("create", pool.Log[2]);
        }

        class Hooked : IPoolCallback
        {
            public List<string> Log = new List<string>();
            public void OnCreate() => Log.Add("create");
            public void OnSpawn() => Log.Add("spawn");
            public void OnDespawn() => Log.Add("despawn");
        }

        /// <summary>
        /// Overrides only Create, so every entry in an item's log comes from the pool calling the
        /// item's own IPoolCallback methods.
        /// </summary>
        class HookedPool : SimplePool<Hooked>
        {
            protected override Hooked Create() => new Hooked();
        }

        [Fact]
        public void SimplePoolTellsIPoolCallbackItemsOfEachStage()
        {
            var pool = new HookedPool();
            var item = pool.Spawn();
            pool.Despawn(item);
            Assert.Same(item, pool.Spawn());
            Assert.Equal(new[] { "create", "despawn", "spawn" }, item.Log);
        }

        [Fact]
        public void ListPoolsReturnsClearedListsForReuse()
        {
            var list = ListPools.Spawn<int>();
            list.Add(1);
            ListPools.Despawn(list);
            Assert.Same(list, ListPools.Spawn<int>());
            Assert.Empty(list);

            // A list the pool never made is accepted too, and lists of string are kept apart from
            // lists of int.
            var made = new List<string> { "a" };
            ListPools.Despawn(made);
            Assert.Same(made, ListPools.Spawn<string>());
            Assert.Empty(made);
        }

        [Fact]
        public void GameObjectPoolCopiesPrefabAndResetsOnDespawn()
        {
            var prefab = new GameObject().transform;
            prefab.position = new Vector3(1, 2, 3);
            var pool = new GameObjectPool(prefab);

            var obj = pool.Spawn();
            Assert.NotSame(prefab, obj);
            Assert.Equal(prefab.position, obj.position);
            Assert.True(obj.gameObject.activeSelf);

            obj.SetParent(new GameObject().transform);
            obj.rotation = new Quaternion(0, 1, 0, 0);
            obj.localScale = new Vector3(2, 2, 2);
            // Despawn is expected to deactivate, unparent and reset the transform to zero
            // position, identity rotation and unit scale, not to the prefab's position of (1, 2,
            // 3).
            pool.Despawn(obj);
            Assert.False(obj.gameObject.activeSelf);
            Assert.Null(obj.parent);
            Assert.Equal(Vector3.zero, obj.position);
            Assert.Equal(Quaternion.identity, obj.rotation);
            Assert.Equal(Vector3.one, obj.localScale);

            Assert.Same(obj, pool.Spawn());
            Assert.True(obj.gameObject.activeSelf);
        }
    }
}
