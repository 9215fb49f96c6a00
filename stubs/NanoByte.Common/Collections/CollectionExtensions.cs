// Stand-in for NanoByte.Common (not served): Remove for a set of elements from any ICollection (e.g.
// ObservableCollection), removing them one by one in order.
using System.Collections.Generic;

namespace NanoByte.Common.Collections;

public static class CollectionExtensions
{
    public static bool Remove<T>(this ICollection<T> collection, IEnumerable<T> elements)
    {
        var removed = false;
        foreach (var element in elements)
            removed |= collection.Remove(element);
        return removed;
    }
}
