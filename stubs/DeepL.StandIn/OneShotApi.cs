// Stand-in server (not the real service): the one-shot REST API of Quick Translate / Quick Write,
// `POST [/{route}]/v1/translate` and `/v1/write`, as DeepL.Rpc.Ita.OneShot.InteractiveTextClient sends them.
// No machine translation here: a translation is the text marked with its target language ("[DE] Hello"), an
// improvement the text tidied (spaces collapsed, sentences capitalised, a final full stop), the source language a
// plain guess from the words used. Errors as the client reads them: 456 past the run's character quota, 400 with
// `errors.language_not_supported` / `errors.same_source_and_target_language`, and any status a test asked for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace DeepL.StandIn;

internal static class OneShotApi
{
    // The target languages of the translate API; a regional variant of one of them is accepted too.
    private static readonly HashSet<string> translateTargets = new(StringComparer.OrdinalIgnoreCase)
    {
        "ar", "bg", "cs", "da", "de", "el", "en", "es", "et", "fi", "fr", "he", "hu", "id", "it", "ja", "ko", "lt",
        "lv", "nb", "nl", "pl", "pt", "ro", "ru", "sk", "sl", "sv", "th", "tr", "uk", "vi", "zh"
    };

    // The languages of the write API (InteractiveTextClient.WriteLanguages).
    private static readonly HashSet<string> writeLanguages = new(StringComparer.OrdinalIgnoreCase)
    {
        "de", "en", "es", "fr", "it", "ja", "ko", "pt", "zh"
    };

    public static void Map(IEndpointRouteBuilder endpoints, StandInState state)
    {
        // The route segment lets the settings tell free, pro and regionalized routes apart ("/pro/v1/translate").
        foreach (var prefix in new[] { "", "/{route}" })
        {
            endpoints.MapPost(prefix + "/v1/translate", context => HandleAsync(context, state, Translate));
            endpoints.MapPost(prefix + "/v1/write", context => HandleAsync(context, state, Write));
        }
    }

    private static async Task HandleAsync(HttpContext context, StandInState state,
        Func<JsonNode, StandInState, (int Status, object Body)> answer)
    {
        string body;
        using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
        {
            body = await reader.ReadToEndAsync();
        }

        state.AddRequest(new ReceivedRequest(
            context.Request.Path.Value ?? "",
            context.Request.Headers.ToDictionary(h => h.Key, h => h.Value.ToString(), StringComparer.OrdinalIgnoreCase),
            body));

        (int Status, object Body) result;
        if (state.TakeFailure() is { } failStatus)
        {
            result = (failStatus, Message(failStatus switch
            {
                429 or 403 => "Too many requests",
                451 => "Unavailable for legal reasons",
                456 => "Quota exceeded",
                _ => "Stand-in failure"
            }));
        }
        else
        {
            JsonNode? request = null;
            try
            {
                request = JsonNode.Parse(body);
            }
            catch (JsonException)
            {
            }

            result = request is null
                ? BadRequest("body", "The request body is not JSON.")
                : answer(request, state);
        }

        context.Response.StatusCode = result.Status;
        await context.Response.WriteAsJsonAsync(result.Body, result.Body.GetType());
    }

    private static (int, object) Translate(JsonNode request, StandInState state)
    {
        var texts = Texts(request);
        var target = request["target_lang"]?.GetValue<string>() ?? "";
        var source = request["source_lang"]?.GetValue<string>();

        if (texts.Length == 0)
        {
            return BadRequest("text", "At least one text is required.");
        }

        if (!IsSupported(translateTargets, target))
        {
            return BadRequest("language_not_supported", $"The target language '{target}' is not supported.");
        }

        if (source is not null && PrimaryLanguage(source) == PrimaryLanguage(target))
        {
            return BadRequest("same_source_and_target_language", "Source and target language are the same.");
        }

        if (!state.TryUseCharacters(texts.Sum(t => (long)t.Length)))
        {
            return (456, Message("Quota exceeded"));
        }

        var translations = texts.Select(text => new
        {
            detected_source_language = source?.ToUpperInvariant() ?? LanguageGuess.Detect(text),
            text = $"[{target.ToUpperInvariant()}] {text}"
        }).ToArray();
        return (200, new { translations });
    }

    private static (int, object) Write(JsonNode request, StandInState state)
    {
        var texts = Texts(request);
        var requestedLanguage = request["requested_language"]?.GetValue<string>();

        if (texts.Length == 0 || texts.All(string.IsNullOrWhiteSpace))
        {
            return BadRequest("text", "At least one text is required.");
        }

        if (requestedLanguage is not null && !IsSupported(writeLanguages, requestedLanguage))
        {
            return BadRequest("language_not_supported", $"The language '{requestedLanguage}' is not supported.");
        }

        if (!state.TryUseCharacters(texts.Sum(t => (long)t.Length)))
        {
            return (456, Message("Quota exceeded"));
        }

        var improvements = texts.Select(text => new
        {
            detected_source_language = LanguageGuess.Detect(text),
            text = Improve(text)
        }).ToArray();
        return (200, new { improvements });
    }

    // The stand-in's "improvement": runs of spaces collapsed, each sentence begun with a capital, a full stop at the end.
    internal static string Improve(string text)
    {
        var collapsed = Regex.Replace(text.Trim(), "[ \t]+", " ");
        var improved = new StringBuilder(collapsed.Length + 1);
        var sentenceStart = true;
        foreach (var c in collapsed)
        {
            if (char.IsLetter(c))
            {
                improved.Append(sentenceStart ? char.ToUpperInvariant(c) : c);
                sentenceStart = false;
                continue;
            }

            improved.Append(c);
            if (c is '.' or '!' or '?' or '\n')
            {
                sentenceStart = true;
            }
            else if (!char.IsWhiteSpace(c))
            {
                sentenceStart = false;
            }
        }

        if (improved.Length > 0 && char.IsLetterOrDigit(improved[^1]))
        {
            improved.Append('.');
        }

        return improved.ToString();
    }

    private static string[] Texts(JsonNode request) =>
        request["text"] is JsonArray array
            ? array.Select(t => t?.GetValue<string>() ?? "").ToArray()
            : [];

    private static bool IsSupported(HashSet<string> languages, string code) =>
        code.Length > 0 && languages.Contains(PrimaryLanguage(code));

    private static string PrimaryLanguage(string code) => code.Split('-', '_')[0].ToLowerInvariant();

    private static object Message(string message) => new { message };

    // The body of a 400 answer as the client parses it (BadRequestErrorDto).
    private static (int, object) BadRequest(string error, string description) =>
        (400, new
        {
            status = 400,
            type = "https://tools.ietf.org/html/rfc9110#section-15.5.1",
            title = "One or more validation errors occurred.",
            traceId = Guid.NewGuid().ToString("N"),
            errors = new Dictionary<string, string[]> { [error] = [description] }
        });
}
