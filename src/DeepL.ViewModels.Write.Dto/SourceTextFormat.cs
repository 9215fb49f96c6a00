/*
 * Pairs a format name with arbitrary content for a rewrite request; Deconstruct lets callers
 * unpack it as var (format, content) = item.
 */
using Newtonsoft.Json;

namespace DeepL.ViewModels.Write.Dto;

public record SourceTextFormat
{
    public string Format { get; init; }
    public object Content { get; init; }

    public SourceTextFormat(string Format, object Content)
    {
        this.Format = Format;
        this.Content = Content;
    }

    public void Deconstruct(out string Format, out object Content)
    {
        Format = this.Format;
        Content = this.Content;
    }
}
