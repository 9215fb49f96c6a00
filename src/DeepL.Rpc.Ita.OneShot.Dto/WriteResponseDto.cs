/*
 * Holds a write response's JSON body; the improvements array starts out empty.
 */
using Newtonsoft.Json;

namespace DeepL.Rpc.Ita.OneShot.Dto;

internal sealed record WriteResponseDto
{
    [JsonProperty("improvements")] public ImprovementDto[] Improvements { get; set; } = [];
}
