/*
 * Demonstrates the utility library: a GameObjectPool hands out a copy of the prefab and takes it
 * back inactive, a list pool returns the same list, a set is shuffled in place, and a coroutine of
 * two waits is driven to its end by hand.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Utility.PoolSystem;
using Utility.RandomUtility;
using Utility.Task;

// Does the engine's part: makes the prefab and advances Time.time frame by frame.
var prefab = new GameObject().transform;
var pool = new GameObjectPool(prefab);
var bullet = pool.Spawn();
Console.WriteLine($"spawned a copy of the prefab: {bullet != prefab}");
pool.Despawn(bullet);
Console.WriteLine($"despawned, active: {bullet.gameObject.activeSelf}");
Console.WriteLine($"spawned again the same object: {pool.Spawn() == bullet}, active: {bullet.gameObject.activeSelf}");

var list = ListPools.Spawn<int>();
list.AddRange(new[] { 1, 2, 3 });
ListPools.Despawn(list);
// Count is read after the list has come back from the pool, so it shows whether despawning cleared
// it.
Console.WriteLine($"pooled list reused: {ListPools.Spawn<int>() == list}, count: {list.Count}");

var set = new HashSet<int> { 1, 2, 3, 4, 5 };
RandomUtility.Shuffle(set);
Console.WriteLine($"shuffled set: {string.Join(", ", set)}");

IEnumerator<Task> Waits()
{
    Console.WriteLine($"{Time.time:0.0}s: waiting 1s");
    yield return new WaitTask(1);
    Console.WriteLine($"{Time.time:0.0}s: waiting 0.5s");
    yield return new WaitTask(0.5f);
    Console.WriteLine($"{Time.time:0.0}s: done");
}

var task = new CoroutineTask(Waits());
while (!task.Completed)
{
    task.Update();
    Time.time += 0.25f;
}
