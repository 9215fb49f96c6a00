using System.Collections.Generic;
using System.Linq;

namespace DeepL.Models.Browser;

/// <summary>
/// Text and Files have the same values as PlainText and Filenames, so as dictionary keys they reach
/// the same entries.
/// </summary>
public enum ClipboardContentType
{
    PlainText,
    Filenames,
    RichTextFormat,
    Html,

    // revision skew: the names the shortcut observers use
    Text = PlainText,
    Files = Filenames
}

/// <summary>
/// Represents an immutable structure to hold clipboard contents and to provide access
/// to the content available of it.
/// </summary>
public sealed record ClipboardContents(
    Dictionary<ClipboardContentType, object> ContentData)
{
    /// <summary>
    /// The available content per content type.
    /// </summary>
    public Dictionary<ClipboardContentType, object> ContentData { get; init; } = ContentData;

    /// <summary>
    /// true if no content is available to paste.
    /// </summary>
    public bool IsEmpty => ContentData.Count == 0 || string.IsNullOrWhiteSpace(Text);

    /// <summary>
    /// Checks if the given content type is present
    /// </summary>
    public bool HasContentOfType(ClipboardContentType type) => ContentData.ContainsKey(type);

    // For convenience getters for frequently used content types

    public string Text => ContentData.TryGetValue(ClipboardContentType.PlainText, out object? textContent)
        ? textContent.ToString() ?? string.Empty
        : string.Empty;

    /// <summary>
    /// Returns an empty array when the entry is missing or is not a string[], e.g. a
    /// List&lt;string&gt;.
    /// </summary>
    public string[] FileNames => ContentData.TryGetValue(ClipboardContentType.Filenames, out object? fileNames)
        ? fileNames as string[] ?? []
        : [];

    // Helper methods

    public string GetAvailableContentTypes() => string.Join(",", ContentData.Keys.ToArray());


    /// <summary>
    /// If available, this returns the actual content of the formatted text types (currently not FileNames and PlainText).
    /// As the content is simply an object, either the original object type is returned or a possibly not parsed string
    /// representation of them.
    /// </summary>
    public IDictionary<string, object> GetAvailableFormattedContent()
    {
        // Keys are the enum names, "Html" and "RichTextFormat". PlainText and Filenames are never
        // included.
        Dictionary<string, object> content = new Dictionary<string, object>();

        foreach (ClipboardContentType contentType in formattedContentTypes)
        {
            if (HasContentOfType(contentType))
            {
                // The stored object is returned as it is, without conversion to string.
                content[contentType.ToString()] = ContentData[contentType];
            }
        }

        return content;
    }

    /// <summary>
    /// Only these types count as formatted content; a new formatted type must be added here to
    /// appear in GetAvailableFormattedContent.
    /// </summary>
    private static readonly List<ClipboardContentType> formattedContentTypes =
    [
        ClipboardContentType.Html,
        ClipboardContentType.RichTextFormat
    ];

    // Static factory methods

    public static readonly ClipboardContents Empty = new ClipboardContents([]);

    /// <summary>
    /// Generates a ClipboardContent instance from the given text which results in ContentData containing a single
    /// pair of PlainText key and the given text as the value.
    /// </summary>
    public static ClipboardContents WithText(string text) => new ClipboardContents(new Dictionary<ClipboardContentType, object>()
    {
        [ClipboardContentType.PlainText] = text
    });

    /// <summary>
    /// The caller's array is stored as given and FileNames returns that same array. IsEmpty is true
    /// for such contents, because it has no PlainText entry.
    /// </summary>
    public static ClipboardContents WithFiles(string[] files) => new ClipboardContents(new Dictionary<ClipboardContentType, object>()
    {
        [ClipboardContentType.Filenames] = files
    });
}
