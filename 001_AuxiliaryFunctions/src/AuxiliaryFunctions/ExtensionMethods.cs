/*
 * Adds an extension method that swaps two array elements in place through a temporary.
 */
namespace AuxiliaryFunctions {
    public static class ExtensionMethods {
        public static void SwapElements<T>(this T[] array, int index1, int index2) {
            T tmp = array[index1];
            array[index1] = array[index2];
            array[index2] = tmp;
        }
    }
}
