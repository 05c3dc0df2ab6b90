using System;
using System.ComponentModel;

namespace WMS.Manager
{
    /// <summary>
    /// The List&lt;T&gt; helpers ForEach and FindIndex on the BindingLists that feed the grids.
    /// </summary>
    public static class BindingListExtensions
    {
        public static void ForEach<T>(this BindingList<T> list, Action<T> action)
        {
            foreach (T item in list)
                action(item);
        }

        public static int FindIndex<T>(this BindingList<T> list, Predicate<T> match)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (match(list[i]))
                    return i;
            }
            return -1;
        }
    }
}
