/*
 * Creates an array of a given element type and dimensions, then clears all its elements before
 * returning it.
 */
using System;

namespace AuxiliaryFunctions {
    public static class Memory {
        public static Array CreateArrayAndForceMemoryAllocation(Type elementType, params int[] lengths) {
            Array array = Array.CreateInstance(elementType, lengths);

            Array.Clear(array, 0, array.Length);
            return array;
        }
    }
}
