/*
 * Describes the calling application inside each request body; Os starts as "windows", and the
 * other fields stay empty until the request factory fills them from AppInfo.
 */
using Newtonsoft.Json;

namespace DeepL.Rpc.Ita.OneShot.Dto;

internal sealed record AppInformationDto {
	[JsonProperty("os")] public string Os { get; set; } = "windows";

	[JsonProperty("os_version")] public string OsVersion { get; set; } = string.Empty;

	[JsonProperty("app_version")] public string AppVersion { get; set; } = string.Empty;

	[JsonProperty("app_build")] public string AppBuild { get; set; } = string.Empty;

	[JsonProperty("instance_id")] public string InstanceId { get; set; } = string.Empty;
}
