/*
 * Sends translation and rewrite requests as JSON POSTs to a regionally resolved endpoint and turns
 * the replies into result objects or typed exceptions. Both paths first run the
 * inactive-subscription check and a per-product character limit, then build a DTO through the
 * request factory and hand it to PostToItaOneShotAsync, which wraps the HTTP call in a retry
 * policy and maps error status codes to exceptions. Translation results can be served from, and
 * are stored in, the injected cache. Language detection reuses the translation path with the
 * same-language check turned off and the cache write skipped, and it reads detection hits from
 * that same cache.
 */
using System.Globalization;
using System.Net;
using System.Net.Http;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Models.Tooling;
using DeepL.Models.Tooling.Features;
using DeepL.Models.Write;
using DeepL.Rpc.Ita.OneShot.Dto;
using DeepL.Rpc.Http;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Json;
using Polly;
using Polly.Retry;
using DeepL.Utilities.Url;
using Formatting = Newtonsoft.Json.Formatting;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Ita.OneShot;

internal sealed class InteractiveTextClient : IInteractiveTextClient, IContainerInstance
{
    public required ICultures Cultures { get; init; }
    public required IInactiveSubscriptionChecker InactiveSubscriptionChecker { get; init; }
    public required ILogger Logger { get; init; }

    public required InteractiveTextClientCache InteractiveTextClientCache { get; init; }
    public required IInteractiveTextClientRequestFactory InteractiveTextClientRequestFactory { get; init; }

    private const string translateEndpointSuffix = "v1/translate";
    private const string writeEndpointSuffix = "v1/write";

    /// <summary>
    /// Retries after the first attempt, so one call makes at most three HTTP requests.
    /// </summary>
    private const int mayRetryCount = 2;

    public System.Globalization.CultureInfo[] SupportedWriteLanguages => WriteLanguages;
    public System.Globalization.CultureInfo[] SupportedWriteLanguagesWithStyles => WriteLanguagesWithStyleSupport;

    /// <summary>
    /// Returned by SupportedWriteLanguages; the style-capable list below is a subset of it that
    /// leaves out Chinese, Japanese and Korean.
    /// </summary>
    internal static System.Globalization.CultureInfo[] WriteLanguages { get; } =
    {
        CultureInfos.ChineseSimplified,
        CultureInfos.English,
        CultureInfos.EnglishGb,
        CultureInfos.EnglishUs,
        CultureInfos.French,
        CultureInfos.German,
        CultureInfos.Italian,
        CultureInfos.Japanese,
        CultureInfos.Korean,
        CultureInfos.Portuguese,
        CultureInfos.PortugueseBr,
        CultureInfos.PortuguesePt,
        CultureInfos.Spanish
    };


    internal static System.Globalization.CultureInfo[] WriteLanguagesWithStyleSupport { get; } =
    {
        CultureInfos.English,
        CultureInfos.EnglishGb,
        CultureInfos.EnglishUs,
        CultureInfos.French,
        CultureInfos.German,
        CultureInfos.Italian,
        CultureInfos.Portuguese,
        CultureInfos.PortugueseBr,
        CultureInfos.PortuguesePt,
        CultureInfos.Spanish
    };

    private readonly JsonConvert jsonConvert = new JsonConvert(false, false);
    private readonly IHttpClientBuild httpClientBuild;
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly AsyncRetryPolicy<HttpResponseMessage> retryPolicy;
    private readonly IUrlResolver urlResolver;

    public InteractiveTextClient(
        IServerInformation serverInformation,
        Func<IHttpClientBuilder> httpClientBuilderFactory,
        ICurrentUserFeatures currentUserFeatures,
        IReadDeveloperOptions readDeveloperOptions,
        IUrlResolverFactory urlResolverFactory)
    {
        this.currentUserFeatures = currentUserFeatures;
        urlResolver = urlResolverFactory.Create();
        // The client is built once per instance and reused for every request; common request
        // headers are turned off and only the headers added here are set by default.
        httpClientBuild = httpClientBuilderFactory.Invoke()
            .WithoutCommonRequestHeader()
            .WithLogLevel(Utilities.Logging.Severity.Info)
            .WithHttpClient(httpClient =>
            {
                // The Referer value depends only on whether the server is the test server, so any
                // other non-live server gets the production value.
                httpClient.DefaultRequestHeaders.Add("Referer",
                    serverInformation.Server == RouteServer.Test
                        ? "https://test.translator.example/"
                        : "https://www.translator.example/");

                // The developer options header is sent only off the live server and only when the
                // option holds non-whitespace text.
                if (serverInformation.Server != RouteServer.Live && !string.IsNullOrWhiteSpace(readDeveloperOptions.XDeepLOptions))
                {
                    httpClient.DefaultRequestHeaders.Add("X-DeepL-Options", readDeveloperOptions.XDeepLOptions);
                }
            })
            .Create();

        // The policy's retry callback reads Logger when it fires, not when it is built, so the
        // init-only Logger is already set by the time it is used.
        retryPolicy = CreateRetryPolicy();
    }

    /// <summary>
    /// The same regional service resolves to a different URL depending on whether the user has pro
    /// access for the given product (Api for translation, Write for rewrite).
    /// </summary>
    private IUrl DetermineEndpointUrl(UserProduct product) =>
        urlResolver.Resolve(
            RegionalizedService.Ita,
            currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(product));

    public async Task<DetectLanguageResult> DetectLanguageAsync(TextTranslationRequest translationRequest,
        CancellationToken cancellationToken = default)
    {

        TextTranslationResult translationResult;
        // Detection looks up the cache by source text alone, independent of the target language.
        var cachedResult = InteractiveTextClientCache.TryGetForLanguageDetection(
            translationRequest.SourceText);
        if (cachedResult != null)
        {
            translationResult = cachedResult;
        }
        else
        {
            // On a miss, same-language is allowed so that text already in the target language
            // still yields its source language, and useCache false means the cache is neither read
            // nor written.
            translationResult = await TranslateImplAsync(
                translationRequest with { AllowSameSourceAndTargetLanguage = true },
                useCache: false,
                cancellationToken);
        }

        // Success is always reported here; every failure reaches the caller as an exception
        // instead.
        return new DetectLanguageResult(DetectionWasSuccessful: true, translationResult.SourceLanguage);
    }

    /// <summary>
    /// The detected language comes from the translation's source language, which the translation
    /// path sets after resolving it, hence the null-forgiving operator.
    /// </summary>
    async Task<TextLanguageDetectionResponse> ITextLanguageDetector.DetectLanguageAsync(TextTranslationRequest translationRequest, CancellationToken cancellationToken) => new((await DetectLanguageAsync(translationRequest, cancellationToken)).DetectedLanguage!);

    public async Task<System.Globalization.CultureInfo?> TryDetectLanguageAsync(TextTranslationRequest translationRequest,
        TimeSpan? timeout = null)
    {
        try
        {
            // The timeout defaults to one second; a timeout surfaces as a cancellation exception
            // and, like any other failure, is logged and turned into null.
            using var cancellationTokenSource = new CancellationTokenSource();
            cancellationTokenSource.CancelAfter(timeout ?? TimeSpan.FromSeconds(1));
            var languageDetectionResult = await DetectLanguageAsync(translationRequest, cancellationTokenSource.Token);
            return languageDetectionResult.DetectedLanguage;
        }
        catch (Exception e)
        {
            Logger.Warning("Could not detect language: {Exception}", e);
            return null;
        }
    }

    public Task<TextTranslationResult> TranslateAsync(
        TextTranslationRequest translationRequest,
        CancellationToken cancellationToken = default)
    {
        return TranslateImplAsync(translationRequest, useCache: true, cancellationToken);
    }

    public async Task<RewriteResponse> RewriteTextAsync(string text, CultureInfo language, WriteStyle writeStyle = WriteStyle.PreferNoStyle, CancellationToken cancellationToken = default)
    {
        // An inactive subscription is reported as OperationCanceledException, so callers see
        // cancellation rather than an error.
        await CheckForInactiveSubscriptionAsync();

        // Rewrite is limited by the Write feature's limit, whereas translation uses the Translator
        // limit.
        CheckTextLength(text, currentUserFeatures.UserFeatures.Write.MaxCharactersCountPerRequest);

        var request = InteractiveTextClientRequestFactory.CreateWriteRequest(text, language, writeStyle);

        cancellationToken.ThrowIfCancellationRequested();

        var jsonResponse = await PostToItaOneShotAsync<WriteRequestDto, WriteResponseDto>(
            UserProduct.Write,
            request,
            writeEndpointSuffix,
            cancellationToken);

        // Only the first improvement is used; an empty list is treated as a malformed response.
        var improvement = jsonResponse.Improvements.FirstOrDefault();
        if (improvement == null)
        {
            throw new ToolingException(
                "Unexpected response for ita oneshot. Got empty improvements response.");
        }

        cancellationToken.ThrowIfCancellationRequested();

        // The service returns a language code that must map to a known culture, otherwise the
        // response is rejected.
        if (!Cultures.TryResolveLanguageCode(improvement.DetectedSourceLanguage, out var detectedSourceLanguage))
        {
            throw new ToolingException(
                "Unexpected response for ita oneshot. Unknown source language code: " +
                improvement.DetectedSourceLanguage);
        }

        cancellationToken.ThrowIfCancellationRequested();

        return new RewriteResponse(detectedSourceLanguage, text, improvement.Text);
    }

    private async Task<TResponse> PostToItaOneShotAsync<TRequest, TResponse>(
        UserProduct userProduct,
        TRequest request,
        string relativeUrl,
        CancellationToken cancellationToken = default)
        where TRequest : class
        where TResponse : class
    {
        // The endpoint suffix is appended to the regional base URL that matches the product's
        // access level.
        var url = DetermineEndpointUrl(userProduct).AppendSubPath(relativeUrl);

        var httpRequest = new StringContent(
            content: jsonConvert.Serialize(request, Formatting.None),
            encoding: System.Text.Encoding.UTF8,
            mediaType: "application/json");

        // Only the HTTP send is retried; if every attempt returns a 5xx status, the last response
        // falls through to the status handling below.
        var response = await retryPolicy.ExecuteAsync(() => httpClientBuild.CurrentHttpClient.PostAsync(url.FullPathWithQuery,
            httpRequest, cancellationToken));

        cancellationToken.ThrowIfCancellationRequested();

        // The body is read before the status check so that error exceptions and logs can include
        // it.
        string responseContent = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

        if (!response.IsSuccessStatusCode)
        {
            throw HandleErrorStatusCode(response, responseContent);
        }

        cancellationToken.ThrowIfCancellationRequested();

        // A body that deserializes to null, such as the JSON literal null, is reported as an
        // unexpected response.
        var responseData = jsonConvert.Deserialize<TResponse>(responseContent);
        if (responseData == null)
        {
            throw new ToolingException(
                "Unexpected response for ita oneshot.");
        }

        return responseData;
    }

    private Exception HandleErrorStatusCode(HttpResponseMessage response, string responseContent)
    {
        // Status 456 is not a standard HTTP code, so it is compared by casting the integer.
        if (response.StatusCode == (HttpStatusCode)456) // Quota limit reached
        {
            return new QuotaLimitReachedException(responseContent);
        }

        // A 403 is treated the same as a 429 and logged with a length-limited body.
        if (response.StatusCode is HttpStatusCode.Forbidden or HttpStatusCode.TooManyRequests)
        {
            Logger.Warning("Too many requests response for ita oneshot: {StatusCode}, {Body}", response.StatusCode, responseContent.LimitLength());
            return new TooManyRequestsException(responseContent);
        }

        // A 400 body is parsed for error keys that map to specific exceptions.
        if (response.StatusCode == HttpStatusCode.BadRequest) // For e.g. "same language" error
        {
            return HandleBadRequestResponse(response, responseContent);
        }

        if (response.StatusCode == HttpStatusCode.UnavailableForLegalReasons)
        {
            Logger.Warning("Response could not be served due to legal reasons");
            return new ServiceUnavailableForLegalReasonException();
        }

        // Covers every other status, including 5xx responses left over after the retries run out.
        return new ToolingException(
            $"Unexpected response for ita oneshot: {response.StatusCode}, {responseContent}");
    }

    /// <summary>
    /// The exception is returned rather than thrown so that the caller throws it; a parse failure
    /// also becomes a returned ToolingException that carries the raw body and the parse error.
    /// </summary>
    private Exception HandleBadRequestResponse(HttpResponseMessage response, string responseContent)
    {
        try
        {
            var badRequestDto = jsonConvert.Deserialize<BadRequestErrorDto>(responseContent);
            if (badRequestDto == null)
            {
                return new ToolingException(
                    $"Unexpected bad request response for ita oneshot: {response.StatusCode}, {responseContent}");
            }

            // If both known keys are present, language_not_supported wins because it is checked
            // first.
            if (badRequestDto.Errors.ContainsKey("language_not_supported"))
            {
                return new WriteLanguageNotSupportedException();
            }

            if (badRequestDto.Errors.ContainsKey("same_source_and_target_language"))
            {
                return new SameSourceAndTargetLanguageException();
            }

            return new ToolingException(
                $"Bad request response for ita oneshot: {response.StatusCode}, {responseContent}");
        }
        catch (Exception e)
        {
            return new ToolingException(
                $"Exception while parsing bad request response for ita oneshot: {response.StatusCode}, {responseContent}, {e}");
        }
    }

    private async Task CheckForInactiveSubscriptionAsync()
    {
        var checkResult = await InactiveSubscriptionChecker.CheckAsync();
        // Any result other than Ok aborts the call before a request is built.
        if (checkResult != InactiveSubscriptionCheckResult.Ok)
        {
            throw new OperationCanceledException();
        }
    }

    private async Task<TextTranslationResult> TranslateImplAsync(
        TextTranslationRequest translationRequest,
        bool useCache,
        CancellationToken cancellationToken = default)
    {
        await CheckForInactiveSubscriptionAsync();

        // The limit is checked before the cache lookup, so an over-long text fails even if a
        // cached result exists for it.
        CheckTextLength(translationRequest.SourceText, currentUserFeatures.UserFeatures.Translator.MaxCharacterCountPerRequest);

        if (useCache)
        {
            var cachedResult = InteractiveTextClientCache.TryGetForTranslation(
                translationRequest.SourceText,
                translationRequest.TargetLanguage);
            if (cachedResult != null)
            {
                // A cached entry can come from an earlier request that allowed the same source and
                // target language, so the rule is checked again against this request.
                if (!translationRequest.AllowSameSourceAndTargetLanguage &&
                    translationRequest.TargetLanguage.IsSimilarTo(cachedResult.SourceLanguage))
                {
                    throw new SameSourceAndTargetLanguageException(cachedResult.SourceLanguage);
                }

                return cachedResult;
            }
        }

        var request = InteractiveTextClientRequestFactory.CreateTranslateRequest(translationRequest);

        cancellationToken.ThrowIfCancellationRequested();

        var jsonResponse = await PostToItaOneShotAsync<TranslateRequestDto, TranslateResponseDto>(
            UserProduct.Api,
            request,
            translateEndpointSuffix,
            cancellationToken);

        // Only the first translation is used; an empty list is treated as a malformed response.
        var translation = jsonResponse.Translations.FirstOrDefault();
        if (translation == null)
        {
            throw new ToolingException(
                "Unexpected response for ita oneshot. Got empty translation response.");
        }

        cancellationToken.ThrowIfCancellationRequested();

        if (!Cultures.TryResolveLanguageCode(translation.DetectedSourceLanguage, out var detectedSourceLanguage))
        {
            throw new ToolingException(
                "Unexpected response for ita oneshot. Unknown source language code: " +
                translation.DetectedSourceLanguage);
        }

        // The service may return text already in the target language; unless the request allows
        // it, this is raised as an exception carrying the detected language.
        if (!translationRequest.AllowSameSourceAndTargetLanguage &&
            detectedSourceLanguage.IsSimilarTo(translationRequest.TargetLanguage))
        {
            throw new SameSourceAndTargetLanguageException(detectedSourceLanguage);
        }

        cancellationToken.ThrowIfCancellationRequested();

        // The target language comes from the request, not the response, so the cached result
        // reflects what the caller asked for.
        var result = new TextTranslationResult(
            detectedSourceLanguage,
            translationRequest.TargetLanguage,
            translationRequest.SourceText,
            translation.Text);

        // Results are cached only after passing the checks above, and never from the detection
        // path.
        if (useCache)
        {
            InteractiveTextClientCache.Add(result);
        }

        return result;
    }

    /// <summary>
    /// Length counts UTF-16 code units; a text exactly at the limit passes. With a limit of 1500, a
    /// 1501-character text throws TextTooLongException(1501, 1500).
    /// </summary>
    private static void CheckTextLength(string text, int maxLength)
    {
        if (text.Length > maxLength)
        {
            throw new TextTooLongException(text.Length, maxLength);
        }
    }

    private AsyncRetryPolicy<HttpResponseMessage> CreateRetryPolicy()
    {
        // Retries on HttpRequestException, whether thrown directly or wrapped as an inner
        // exception, and on any response with status 500 or above; cancellations are not handled,
        // so they are not retried.
        return Policy.Handle<HttpRequestException>()
            .OrInner<HttpRequestException>()
            .OrResult<HttpResponseMessage>(response => (int)response.StatusCode >= 500)
            .WaitAndRetryAsync(
                retryCount: mayRetryCount,
                sleepDurationProvider: retryAttempt =>
                    TimeSpan.FromSeconds(Math.Pow(2, retryAttempt - 1)),
                onRetryAsync: (lastException, waitTime, tryCount, _) =>
                {
                    // lastException carries either the thrown exception or, for a 5xx retry, the
                    // handled result, so the exception logged for a 5xx retry may be null.
                    Logger.Info(
                        "Translation via ita one-shot failed. Retrying after {WaitTime} seconds. (Try {TryCount} of {MaxTries}). Exception: {Exception}",
                        waitTime.TotalSeconds, tryCount, mayRetryCount, lastException);
                    return Task.CompletedTask;
                });
    }
}
