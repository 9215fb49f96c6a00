namespace DeepL.Utilities.Extensions;

public static class CollectionExtensions
{
    /// <summary>Adds the item unless an equal one is already in the collection.</summary>
    public static void AddDistinct<T>(this ICollection<T> collection, T item)
    {
        if (!collection.Contains(item))
        {
            collection.Add(item);
        }
    }

    /// <summary>Runs the action for each item, and the separator action between two items.</summary>
    public static void ForEach<T>(this IEnumerable<T> items, Action<T> action, Action separator)
    {
        var isFirst = true;
        foreach (var item in items)
        {
            if (!isFirst)
            {
                separator();
            }

            action(item);
            isFirst = false;
        }
    }
}
