using System.Collections.Generic;

namespace EventEditor
{
    /// <summary>Extension methods for collections.</summary>
    public static class CollectionExtensions
    {
        /// <summary>Adds the items to the end of the collection, in order.</summary>
        public static void AddRange<T>(this ICollection<T> source, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                source.Add(item);
            }
        }
    }
}
