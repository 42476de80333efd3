/*
 * Converts float Unity vectors to Vector2Int by casting each component, which truncates toward
 * zero: (-1.7, 2.9) becomes (-1, 2).
 */
using System.Collections.Generic;
using UnityEngine;
using Utility.DataStructure;
namespace Utility.Extensions
{
    public static class Vector2Extension
    {
        public static Vector2Int ToVecto2Int(this Vector2 coordinate)
        {
            return new Vector2Int((int)coordinate.x, (int)coordinate.y);
        }

        /// <summary>
        /// Null becomes the default vector first, so it yields (0, 0).
        /// </summary>
        public static Vector2Int ToVecto2Int(this Vector2? coordinate)
        {
            return coordinate.GetValueOrDefault().ToVecto2Int();
        }
    }
}
