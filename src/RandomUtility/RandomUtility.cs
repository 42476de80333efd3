/*
 * Randomly reorders a HashSet by copying it to a list, Fisher–Yates shuffling the list, then
 * re-adding the items in the new order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Utility.RandomUtility
{
    public static class RandomUtility
    {
        public static void Shuffle<T>(HashSet<T> set)
        {
            var list = new List<T>(set);
            set.Clear();
            int n = list.Count - 1;
            while (n > 0)
            {
                // The integer Range excludes its maximum, so k spans 0..n inclusive: n = 3 picks
                // from 0, 1, 2 or 3.
                int k = UnityEngine.Random.Range(0, n + 1);
                var value = list[n];
                list[n] = list[k];
                list[k] = value;
                n--;
            }
            foreach (var obj in list)
                set.Add(obj);
        }
    }
}
