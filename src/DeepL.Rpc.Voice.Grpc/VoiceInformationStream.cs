/*
 * Queries the formats and languages the server supports, over a shared duplex stream. Each method
 * sends its own request and awaits the first response of the matching case. Any failure,
 * cancellation included, is swallowed and returned as an empty array, so callers cannot tell an
 * error from an empty list.
 */
using DeepL.Models.Voice;
using DeepL.PB.Voice;
using Google.Protobuf.Collections;

namespace DeepL.Rpc.Voice.Grpc;

internal sealed class VoiceInformationStream(VoiceDuplexStream voiceDuplexStream)
{
    /// <summary>
    /// Keeps only entries whose format case is Raw. For example, a response listing two raw formats
    /// and one container format yields the two raw descriptions.
    /// </summary>
    public async Task<CreateAudioStreamRequestRawStream[]> GetSupportedRawAudioFormatsAsync(CancellationToken cancellationToken)
    {
        try
        {
            // Matching is by response case alone, so two concurrent queries of the same kind may
            // each receive whichever response arrives first.
            var response = await voiceDuplexStream.SendAndWaitForResponseAsync(new VoiceRequest
            {
                SupportedAudioFormatsRequest = new SupportedAudioFormatsRequest()
            }, VoiceResponse.ResponseOneofCase.SupportedAudioFormatsResponse, cancellationToken);
            return response.SupportedAudioFormatsResponse.AudioFormats
                .Where(format => format.FormatCase == AudioFormat.FormatOneofCase.Raw)
                .Select(format => format.Raw)
                .ToArray();
        }
        catch (Exception)
        {
            return [];
        }
    }

    /// <summary>
    /// Sends the same request as GetSupportedRawAudioFormatsAsync, so calling both costs two round
    /// trips; here only Container entries are kept.
    /// </summary>
    public async Task<CreateAudioStreamRequestContainer[]> GetSupportedContainerAudioFormatsAsync(CancellationToken cancellationToken)
    {
        try
        {
            var response = await voiceDuplexStream.SendAndWaitForResponseAsync(new VoiceRequest
            {
                SupportedAudioFormatsRequest = new SupportedAudioFormatsRequest()
            }, VoiceResponse.ResponseOneofCase.SupportedAudioFormatsResponse, cancellationToken);
            return response.SupportedAudioFormatsResponse.AudioFormats
                .Where(format => format.FormatCase == AudioFormat.FormatOneofCase.Container)
                .Select(format => format.Container)
                .ToArray();
        }
        catch (Exception)
        {
            return [];
        }
    }

    public async Task<TranscriptionLanguageSupportInformation[]> GetSupportedTranscriptionLanguagesAsync(CancellationToken cancellationToken)
    {
        try
        {
            var response = await voiceDuplexStream.SendAndWaitForResponseAsync(new VoiceRequest
            {
                SupportedTranscriptionLanguagesRequest = new SupportedTranscriptionLanguagesRequest()
            }, VoiceResponse.ResponseOneofCase.SupportedTranscriptionLanguagesResponse, cancellationToken);
            // Copying into an array detaches the result from the response's RepeatedField.
            return [.. response.SupportedTranscriptionLanguagesResponse.LanguageSupportInformation];
        }
        catch (Exception)
        {
            return [];
        }
    }

    public async Task<TranslationLanguageSupportInformation[]> GetSupportedTranslationLanguagesAsync(CancellationToken cancellationToken)
    {
        try
        {
            var response = await voiceDuplexStream.SendAndWaitForResponseAsync(new VoiceRequest
            {
                SupportedTranslationLanguagesRequest = new SupportedTranslationLanguagesRequest()
            }, VoiceResponse.ResponseOneofCase.SupportedTranslationLanguagesResponse, cancellationToken);
            return [.. response.SupportedTranslationLanguagesResponse.LanguageSupportInformation];
        }
        catch (Exception)
        {
            return [];
        }
    }
}
