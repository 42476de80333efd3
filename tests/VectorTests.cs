/*
 * Checks Vector2Int addition, conversion and equality, and the Vector2 to Vector2Int extension.
 */
using System;
using UnityEngine;
using Utility.DataStructure;
using Utility.Extensions;
using Xunit;

namespace Tests
{
    public class VectorTests
    {
        [Fact]
        public void Vector2IntAddsConvertsAndEquals()
        {
            var sum = new Vector2Int(1, 2) + new Vector2Int(3, -4);
            Assert.Equal((4, -2), (sum.x, sum.y));
            Assert.Equal(new Vector2(4, -2), sum.ToVector2());
            // Calls the IEquatable<Vector2Int>.Equals overload directly.
            IEquatable<Vector2Int> equatable = sum;
            Assert.True(equatable.Equals(new Vector2Int(4, -2)));
            Assert.False(equatable.Equals(new Vector2Int(4, 2)));
        }

        [Fact]
        public void ToVecto2IntTruncatesTowardZeroAndNullGivesZero()
        {
            // Fractions are cut toward zero: -1.7 becomes -1, 2.9 becomes 2 and -0.5 becomes 0,
            // while a null Vector2? yields (0, 0).
            Assert.Equal(new Vector2Int(-1, 2), new Vector2(-1.7f, 2.9f).ToVecto2Int());
            Vector2? coordinate = new Vector2(3.5f, -0.5f);
            Assert.Equal(new Vector2Int(3, 0), coordinate.ToVecto2Int());
            coordinate = null;
            Assert.Equal(new Vector2Int(0, 0), coordinate.ToVecto2Int());
        }
    }
}
