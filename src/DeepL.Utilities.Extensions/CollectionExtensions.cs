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
}
