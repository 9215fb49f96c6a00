/*
 * Collects exported System.Diagnostics activities for display in the hidden menu. Export copies
 * each activity's ids, source, name, kind and timing into a TelemetryLocal record appended to
 * Telemetry. It also writes the activity's tags, status, events and links as text into the shared
 * StringBuilder that LogData exposes. The tag pass runs first because it pulls out the
 * OpenTelemetry status code and description tags, and HandleStatus falls back to these when the
 * activity's own status is unset.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Performance;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using static DeepL.ViewModels.HiddenMenu.TelemetryDataViewModel;

namespace DeepL.ViewModels.HiddenMenu
{
    /// <summary>
    /// Plain string snapshot of one activity's identity and timing fields, filled by Export.
    /// </summary>
    public class TelemetryLocal
    {
        public string TraceId { get; set; }
        public string SpanId { get; set; }
        public string ActivityTraceFlags { get; set; }
        public string TraceStateString { get; set; }
        public string ParentSpanId { get; set; }
        public string ActivitySourceName { get; set; }
        public string DisplayName { get; set; }
        public string Kind { get; set; }
        public string StartTime { get; set; }
        public string Duration { get; set; }

        /// <summary>
        /// Prints each field on its own labelled line plus one extra newline to separate
        /// consecutive blocks; null fields print as empty text.
        /// </summary>
        public string AsBlock => $"TraceID: {TraceId}\n" +
                                $"SpanID: {SpanId}\n" +
                                $"ActivityTraceFlags: {ActivityTraceFlags}\n" +
                                $"TraceStateString: {TraceStateString}\n" +
                                $"ParentSpanID: {ParentSpanId}\n" +
                                $"ActivitySourceName: {ActivitySourceName}\n" +
                                $"DisplayName: {DisplayName}\n" +
                                $"Kind: {Kind}\n" +
                                $"StartTime: {StartTime}\n" +
                                $"Duration: {Duration}\n\n";
    }

    public class TelemetryDataViewModel :
        ITelemetryDataViewModel,
        IActivityExporter,
        IContainerInstance
    {
        /// <summary>
        /// Grows by reassignment through Enumerable.Append on each export, so it must be re-read
        /// after an export to see the new record.
        /// </summary>
        public IEnumerable<TelemetryLocal> Telemetry { get; set; }
        public System.Text.StringBuilder StringBuilder { get; set; }

        /// <summary>
        /// Builds a new string from the whole builder on every read.
        /// </summary>
        public string LogData => StringBuilder.ToString();

        public TelemetryDataViewModel()
        {
            Telemetry = new List<TelemetryLocal>();
            StringBuilder = new System.Text.StringBuilder();
        }

        private static class SpanAttributeConstants
        {
            /// <summary>
            /// Tag keys holding the status code and description; HandleTagActivity holds these tags
            /// back from the tag listing.
            /// </summary>
            public const string StatusCodeKey = "otel.status_code";
            public const string StatusDescriptionKey = "otel.status_description";
        }

        /// <summary>
        /// Appends the text exactly as given and adds no line terminator, so an empty string adds
        /// nothing.
        /// </summary>
        private void WriteLine(string text)
        {
            StringBuilder.Append(text);
        }

        public bool Export(Activity activity)
        {
            WriteLine("");

            TelemetryLocal telm = new TelemetryLocal
            {
                TraceId = activity.TraceId.ToString(),
                SpanId = activity.SpanId.ToString(),
                ActivityTraceFlags = activity.ActivityTraceFlags.ToString(),
                TraceStateString = activity.TraceStateString ?? string.Empty,
                ParentSpanId = activity.ParentSpanId.ToString(),
                ActivitySourceName = activity.Source.Name,
                DisplayName = activity.DisplayName,
                Kind = activity.Kind.ToString(),
                StartTime = activity.StartTimeUtc.ToString("yyyy-MM-ddTHH:mm:ss.fffffffZ"),
                Duration = activity.Duration.ToString(),
            };
            // Stay empty unless the activity carries the matching status tags.
            string statusCode = string.Empty;
            string statusDesc = string.Empty;
            // Must run before HandleStatus, which needs the tag-derived status values as its
            // fallback.
            HandleTagActivity(activity, ref statusCode, ref statusDesc);

            HandleStatus(activity, statusCode, statusDesc);
            HandleEvents(activity);
            HandleLinks(activity);

            WriteLine("");

            // Every activity is accepted; Export never returns false.
            Telemetry = Telemetry.Append(telm);
            return true;
        }

        private void HandleLinks(Activity activity)
        {
            // The header appears only when links exist; each link prints its trace and span ids,
            // followed by its tags indented with a tab.
            if (activity.Links.Any())
            {
                WriteLine("Activity.Links:");
                foreach (ref readonly var link in activity.EnumerateLinks())
                {
                    WriteLine($"    {link.Context.TraceId} {link.Context.SpanId}");
                    foreach (ref readonly var tag in link.EnumerateTagObjects())
                    {
                        WriteLine($"\t{tag.Key} = {tag.Value}");
                    }
                }
            }
        }

        private void HandleEvents(Activity activity)
        {
            // Each event prints its name and timestamp, followed by its tags indented with a tab.
            if (activity.Events.Any())
            {
                WriteLine("Activity.Events:");
                foreach (ref readonly var evnt in activity.EnumerateEvents())
                {
                    WriteLine($"    {evnt.Name} [{evnt.Timestamp}]");
                    foreach (ref readonly var tag in evnt.EnumerateTagObjects())
                    {
                        WriteLine($"\t{tag.Key} = {tag.Value}");
                    }
                }
            }
        }

        private void HandleStatus(Activity activity, string statusCode, string statusDesc)
        {
            // The activity's own status takes precedence, and the tag-derived values are used only
            // when it is Unset and a status-code tag was found.
            if (activity.Status != ActivityStatusCode.Unset)
            {
                WriteLine($"StatusCode: {activity.Status}");

                if (!string.IsNullOrEmpty(activity.StatusDescription))
                {
                    WriteLine("Activity.StatusDescription:  " + activity.StatusDescription);
                }
            }
            else if (!string.IsNullOrEmpty(statusCode))
            {
                // The indentation and label here differ from the branch above, so the two status
                // sources can be told apart in the log.
                WriteLine("    StatusCode: " + statusCode);

                if (!string.IsNullOrEmpty(statusDesc))
                {
                    WriteLine("    Activity.StatusDescription: " + statusDesc);
                }
            }
        }

        private void HandleTagActivity(Activity activity, [DisallowNull] ref string statusCode, [DisallowNull] ref string statusDesc)
        {
            // The status tags are captured into the ref parameters instead of being printed. The
            // as cast turns any non-string value into null, which HandleStatus treats like an
            // absent tag.
            if (activity.TagObjects.Any())
            {
                WriteLine("Activity.Tags:");
                foreach (ref readonly var tag in activity.EnumerateTagObjects())
                {
                    if (tag.Key == SpanAttributeConstants.StatusCodeKey)
                    {
                        statusCode = tag.Value as string;
                    }
                    else if (tag.Key == SpanAttributeConstants.StatusDescriptionKey)
                    {
                        statusDesc = tag.Value as string;
                    }
                    else
                    {
                        // Every other tag is listed as key = value on a tab-indented line.
                        WriteLine($"\t{tag.Key} = {tag.Value}");
                    }
                }
            }
        }
    }
}
