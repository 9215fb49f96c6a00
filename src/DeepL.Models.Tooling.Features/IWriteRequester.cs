using System.Globalization;
using DeepL.Models.Write;

namespace DeepL.Models.Tooling.Features;

public interface IWriteRequester
{
    CultureInfo[] SupportedWriteLanguages { get; }

    CultureInfo[] SupportedWriteLanguagesWithStyles { get; }

    /// <summary>
    /// The style defaults to PreferNoStyle when the caller passes none.
    /// </summary>
    Task<RewriteResponse> RewriteTextAsync(string text, CultureInfo language, WriteStyle writeStyle = WriteStyle.PreferNoStyle, CancellationToken cancellationToken = default);
}
