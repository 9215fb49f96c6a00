/*
 * Formats each activity handed to Export as one structured Info log line with its trace, span and
 * parent ids, start time in round-trip format, duration, status and tags. Nothing is buffered:
 * each activity is either logged within the call or skipped.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Performance;

namespace DeepL.Models.Performance;

// Writes each traced activity to the program log while the developer option "activity debug logging" is on
// (read per activity, so the switch needs no restart); never against the live servers.
internal sealed class LogActivityExporter : IActivityExporter, IContainerInstance
{
    private readonly ILogger logger;
    private readonly IReadDeveloperOptions developerOptions;
    private readonly IServerInformation serverInformation;

    public LogActivityExporter(ILogger logger, IReadDeveloperOptions developerOptions, IServerInformation serverInformation)
    {
        this.logger = logger;
        this.developerOptions = developerOptions;
        this.serverInformation = serverInformation;
    }

    public bool Export(Activity activity)
    {
        // Either condition skips logging, and the method still returns true, just as it does after
        // logging.
        if (serverInformation.Server == RouteServer.Live || !developerOptions.ActivityDebugLogging)
        {
            return true;
        }

        // Tags become key=value pairs joined by ", ", e.g. tags route and retries give
        // "route=login, retries=2"; a null value leaves "key=", and no tags give an empty string.
        var tags = string.Join(", ", activity.TagObjects.Select(tag => $"{tag.Key}={tag.Value}"));
        logger.Info(
            "Activity '{DisplayName}' ({Kind}, source '{Source}'): trace {TraceId}, span {SpanId}, parent {ParentSpanId}, start {StartTime:O}, duration {Duration}, status {Status} {StatusDescription}, tags [{Tags}]",
            activity.DisplayName,
            activity.Kind,
            activity.Source.Name,
            activity.TraceId.ToString(),
            activity.SpanId.ToString(),
            activity.ParentSpanId.ToString(),
            activity.StartTimeUtc,
            activity.Duration,
            activity.Status,
            activity.StatusDescription ?? string.Empty,
            tags);
        return true;
    }
}
