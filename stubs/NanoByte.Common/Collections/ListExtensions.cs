// Stand-in for NanoByte.Common (not served): AddRange for any IList (e.g. ObservableCollection), adding the
// elements one by one in order.
using System.Collections.Generic;

namespace NanoByte.Common.Collections;

public static class ListExtensions
{
    public static void AddRange<TList, TElements>(this IList<TList> list, IEnumerable<TElements> elements)
        where TElements : TList
    {
        foreach (var element in elements)
            list.Add(element);
    }
}
