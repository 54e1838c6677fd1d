using System.Collections.Generic;

namespace Nova.SampleFrameWork.Utilities
{
    public static class ListUtils
    {
        /// <summary>
        /// A new list of the array's items in order; a null array gives an empty list.
        /// </summary>
        public static List<T> ToList<T>(T[] arr)
        {
            return arr == null ? new List<T>() : new List<T>(arr);
        }
    }
}
