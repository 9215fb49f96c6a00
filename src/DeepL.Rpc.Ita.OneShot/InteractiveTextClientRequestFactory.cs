/*
 * Turns a translation request, or a text with a language and style, into the request DTOs sent to
 * the service. Each request gets the same app information from AppInfo, with the semantic version
 * used as both app version and build. Translate requests keep the target culture as given, while
 * write requests first pass it through a small fixed language map.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DeepL.Models.App;
using DeepL.Models.Localization;
using DeepL.Models.Tooling.Features;
using DeepL.Models.Write;
using DeepL.Rpc.Ita.OneShot.Dto;
using DeepL.Utilities.DI;

namespace DeepL.Rpc.Ita.OneShot;

internal sealed class InteractiveTextClientRequestFactory : IInteractiveTextClientRequestFactory, IContainerInstance {
	private static readonly IDictionary<CultureInfo, CultureInfo> languageMapper = new Dictionary<CultureInfo, CultureInfo> {
		[CultureInfos.English] = CultureInfos.EnglishGb,
		[CultureInfos.Portuguese] = CultureInfos.PortuguesePt
	};
	public required IAppInfo AppInfo { get; init; }

	/// <summary>
	/// The target uses CultureInfo.Name, so a de-DE culture becomes "de-DE". An empty glossary Guid
	/// becomes null, which TranslateRequestDto leaves out of the JSON. Any other Guid is sent in
	/// its default hyphenated form.
	/// </summary>
	public TranslateRequestDto CreateTranslateRequest(TextTranslationRequest translationRequest) =>
		new TranslateRequestDto {
			Texts = [translationRequest.SourceText],
			TargetLanguageCode = translationRequest.TargetLanguage.Name,
			AppInformation = new AppInformationDto {
				AppVersion = AppInfo.SemanticVersion,
				AppBuild = AppInfo.SemanticVersion,
				InstanceId = AppInfo.InstanceId.ToString(),
				OsVersion = AppInfo.OsVersion
			},
			GlossaryId = translationRequest.GlossaryId == Guid.Empty
				? null
				: translationRequest.GlossaryId.ToString()
		};

	public WriteRequestDto CreateWriteRequest(string text, CultureInfo language, WriteStyle writeStyle = default) {
		// Cultures found in languageMapper are replaced by their mapped entry; for example, the
		// English entry becomes EnglishGb, and any other culture passes through unchanged.
		var desiredLanguage = languageMapper.TryGetValue(language, out var mappedLanguage)
			? mappedLanguage
			: language;

		// WriteStyle.Default yields a null StyleVariant; any other style is converted with
		// ToValue.
		return new WriteRequestDto {
			Texts = [text],
			RequestedLanguage = desiredLanguage.Name,
			AppInformation = new AppInformationDto {
				AppVersion = AppInfo.SemanticVersion,
				AppBuild = AppInfo.SemanticVersion,
				InstanceId = AppInfo.InstanceId.ToString(),
				OsVersion = AppInfo.OsVersion
			},
			StyleVariant = writeStyle != WriteStyle.Default
				? writeStyle.ToValue()
				: null
		};
	}
}
