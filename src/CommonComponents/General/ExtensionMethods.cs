using System;
using System.Collections.Generic;

namespace CalroVex.CommonComponents.General
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Deep copy of a list: a new list holding a clone of each item.
        /// </summary>
        public static List<T> Clone<T>(this List<T> list) where T : ICloneable
        {
            List<T> copy = new List<T>(list.Count);
            foreach (T item in list)
            {
                copy.Add((T)item.Clone());
            }
            return copy;
        }
    }
}
