// Stand-in for NanoByte.Common (not served): sequence helpers — drop null items, compare two sequences
// item by item in order.
using System.Collections.Generic;
using System.Linq;

namespace NanoByte.Common.Collections;

public static class EnumerableExtensions
{
    public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T?> enumeration)
        where T : class
    {
        foreach (var element in enumeration)
        {
            if (element is not null)
                yield return element;
        }
    }

    public static bool SequencedEquals<T>(this IEnumerable<T> first, IEnumerable<T> second, IEqualityComparer<T>? comparer = null)
        => first.SequenceEqual(second, comparer ?? EqualityComparer<T>.Default);

    public static bool SequencedEquals<T>(this T[] first, T[] second, IEqualityComparer<T>? comparer = null)
    {
        if (first.Length != second.Length)
            return false;

        comparer ??= EqualityComparer<T>.Default;
        for (int i = 0; i < first.Length; i++)
        {
            if (!comparer.Equals(first[i], second[i]))
                return false;
        }

        return true;
    }
}
