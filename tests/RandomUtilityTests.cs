/*
 * Checks that Shuffle keeps a set's elements, changes their order, and leaves empty and
 * one-element sets as they were.
 */
using System.Collections.Generic;
using System.Linq;
using Utility.RandomUtility;
using Xunit;

namespace Tests
{
    public class RandomUtilityTests
    {
        [Fact]
        public void ShuffleKeepsElementsAndChangesOrder()
        {
            var order = Enumerable.Range(0, 20).ToList();
            var set = new HashSet<int>(order);
            RandomUtility.Shuffle(set);
            Assert.True(set.SetEquals(order));
            // If the shuffle is uniform, keeping 20 elements in order has odds of 1 in 20!, about
            // 2.4e18.
            Assert.NotEqual(order, set.ToList());

            var empty = new HashSet<int>();
            RandomUtility.Shuffle(empty);
            Assert.Empty(empty);
            var single = new HashSet<int> { 7 };
            RandomUtility.Shuffle(single);
            Assert.Equal(new[] { 7 }, single);
        }
    }
}
