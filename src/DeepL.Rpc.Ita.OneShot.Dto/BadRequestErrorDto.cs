/*
 * Holds a bad-request error body read through Newtonsoft.Json; Errors starts as an empty
 * dictionary, so a body without an errors key leaves it empty rather than null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DeepL.Rpc.Ita.OneShot.Dto;

public class BadRequestErrorDto {
	[JsonProperty("status")] public int Status { get; set; }

	[JsonProperty("type")] public string Type { get; set; } = string.Empty;

	[JsonProperty("title")] public string Title { get; set; } = string.Empty;

	[JsonProperty("traceId")] public string TraceId { get; set; } = string.Empty;

	[JsonProperty("errors")]
	public IDictionary<string, string[]> Errors { get; set; } = new Dictionary<string, string[]>();
}
