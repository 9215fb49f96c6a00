// Stand-in for Sentry.Serilog (not served): the Sentry SDK options plus the lowest Serilog level that is
// recorded as a breadcrumb.
using Serilog.Events;

namespace Sentry.Serilog;

public class SentrySerilogOptions : SentryOptions
{
    public LogEventLevel MinimumBreadcrumbLevel { get; set; } = LogEventLevel.Information;
}
