using DeepL.Utilities.Sentry.Logging;
using Sentry;

namespace DeepL.Models.InstanceId;

// Marks each Sentry event with the installation's id as its user, so reports of one installation belong together.
internal sealed class InstanceIdSentryEventEnricher : ISentryEventEnricher
{
    private readonly IInstanceIdRepository instanceIdRepository;

    public InstanceIdSentryEventEnricher(IInstanceIdRepository instanceIdRepository)
    {
        this.instanceIdRepository = instanceIdRepository;
    }

    public SentryEvent Enrich(SentryEvent sentryEvent)
    {
        sentryEvent.User.Id = instanceIdRepository.Id.ToString();
        return sentryEvent;
    }
}
