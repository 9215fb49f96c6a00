/*
 * Serializable request body whose single property is written to JSON under the key "fileNames",
 * holding the file names passed to the constructor.
 */
using Newtonsoft.Json;

namespace DeepL.ViewModels.DocTrans.Dto;

internal sealed class TranslateDocumentRequestDto
{
    [JsonProperty("fileNames")]
    public string[] FileNames { get; }

    public TranslateDocumentRequestDto(string[] filenames)
    {
        FileNames = filenames;
    }
}
