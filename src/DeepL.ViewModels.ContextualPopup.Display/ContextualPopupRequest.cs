using System;
using System.Collections.Generic;
using DeepL.Models.ContextualPopup;
using DeepL.Models.Write;

namespace DeepL.ViewModels.ContextualPopup.Display;

public sealed record ContextualPopupRequest
{
    /// <summary>
    /// Set once per instance and not init-settable, so a `with` copy keeps the same Id, while
    /// separately built requests always get different Ids and never compare equal.
    /// </summary>
    public Guid Id { get; } = Guid.NewGuid();

    public string SourceText { get; init; } = string.Empty;

    public int SourceProcessId { get; init; } = 0;

    public nint SourceApplicationWindowHandle { get; init; } = nint.Zero;

    public string SourceAppName { get; init; } = string.Empty;

    /// <summary>
    /// Null means no position was given.
    /// </summary>
    public int? X { get; init; } = null;

    public int? Y { get; init; } = null;

    public bool IsScreenCoordinates { get; init; } = false;

    public ContextualPopupPageIdentifier Page { get; init; } = ContextualPopupPageIdentifier.WritingAssistant;

    public ContextualPopupOpenType OpenType { get; init; } = ContextualPopupOpenType.Unspecifed;

    public WriteStyle WriteStyle { get; init; }

    /// <summary>
    /// Declared as IDictionary instead of IDictionary&lt;string,string&gt; because the values
    /// are deserialized to <see cref="Newtonsoft.Json.Linq.JObject"/>, which would violate the
    /// runtime type of the full generic type parameter.
    /// </summary>
    public IDictionary<string, object> ClipboardFormattedTexts { get; set; }
}
