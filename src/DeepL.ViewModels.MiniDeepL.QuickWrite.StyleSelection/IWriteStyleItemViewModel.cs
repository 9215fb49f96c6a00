using DeepL.Models.Write;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection;

/// <summary>One write style (or tone) offered in the Quick Write style selection.</summary>
public interface IWriteStyleItemViewModel
{
    WriteStyle Style { get; }

    WriteStyleScope Scope { get; }

    string DisplayName { get; }

    bool IsSelected { get; set; }
}
