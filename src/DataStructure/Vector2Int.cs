/*
 * Integer 2D coordinate with field-wise equality and component-wise addition that converts to a
 * Unity float Vector2.
 */
using System;
using UnityEngine;

namespace Utility.DataStructure
{
    public struct Vector2Int : IEquatable<Vector2Int>
    {
        public int x;
        public int y;
        public Vector2Int(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public Vector2 ToVector2()
        {
            return new Vector2(x, y);
        }
#region IEquatable
        /// <summary>
        /// This is an explicit implementation, so it is reached only through an
        /// IEquatable&lt;Vector2Int&gt; reference, such as the default equality comparer used by
        /// HashSet and Dictionary.
        /// </summary>
        bool IEquatable<Vector2Int>.Equals(Vector2Int other)
        {
            return other.x == x && other.y == y;
        }
#endregion

#region Static Operator
        public static Vector2Int operator +(Vector2Int lhs, Vector2Int rhs)
        {
            return new Vector2Int(lhs.x + rhs.x, lhs.y + rhs.y);
        }
#endregion
    }
}
