// Stand-in server (not the real service): what one run of the stand-in keeps — the character quota, the account
// plan, failures a test asked for, the statistics and one-shot requests received, the A/B experiments served, the
// sign-in sessions ended.
using System.Collections.Generic;
using System.Linq;

namespace DeepL.StandIn;

internal sealed class StandInState
{
    private readonly object gate = new();
    private readonly long? initialQuota;
    private readonly List<string> statistics = new();
    private readonly List<ReceivedRequest> requests = new();
    private readonly List<string> endedSessions = new();
    private long? quota;
    private long charactersUsed;
    private string plan = "free";
    private int failStatus;
    private int failCount;
    private List<ServedExperiment>? experiments;

    public StandInState(long? quota)
    {
        initialQuota = quota;
        this.quota = quota;
    }

    public string Plan
    {
        get { lock (gate) return plan; }
        set { lock (gate) plan = value; }
    }

    // The characters still allowed this run (null: no quota).
    public (long? Quota, long Used) Quota
    {
        get { lock (gate) return (quota, charactersUsed); }
    }

    public void SetQuota(long? characters)
    {
        lock (gate)
        {
            quota = characters;
            charactersUsed = 0;
        }
    }

    // Counts the characters of one request against the quota; false (nothing counted) when they don't fit.
    public bool TryUseCharacters(long characters)
    {
        lock (gate)
        {
            if (quota is { } limit && charactersUsed + characters > limit)
            {
                return false;
            }

            charactersUsed += characters;
            return true;
        }
    }

    public void FailNext(int status, int count)
    {
        lock (gate)
        {
            failStatus = status;
            failCount = count;
        }
    }

    // The status a test asked the next one-shot request to fail with, if any.
    public int? TakeFailure()
    {
        lock (gate)
        {
            if (failCount <= 0)
            {
                return null;
            }

            failCount--;
            return failStatus;
        }
    }

    public void AddStatistic(string json)
    {
        lock (gate) statistics.Add(json);
    }

    public IReadOnlyList<string> Statistics
    {
        get { lock (gate) return statistics.ToArray(); }
    }

    public void AddRequest(ReceivedRequest request)
    {
        lock (gate) requests.Add(request);
    }

    public IReadOnlyList<ReceivedRequest> Requests
    {
        get { lock (gate) return requests.ToArray(); }
    }

    public void AddEndedSession(string session)
    {
        lock (gate) endedSessions.Add(session);
    }

    public IReadOnlyList<string> EndedSessions
    {
        get { lock (gate) return endedSessions.ToArray(); }
    }

    // Null: the default experiment (ExperimentsFor).
    public void SetExperiments(IEnumerable<ServedExperiment>? served)
    {
        lock (gate) experiments = served?.ToList();
    }

    public IReadOnlyList<ServedExperiment> ExperimentsFor(string instanceId)
    {
        lock (gate)
        {
            if (experiments is not null)
            {
                return experiments.ToArray();
            }
        }

        // One experiment whose variant follows the installation, as a real assignment would.
        var variant = instanceId.Sum(c => c) % 2 == 0 ? "A" : "B";
        return [new ServedExperiment(1, "stand-in-experiment", variant, 50)];
    }

    public void Reset()
    {
        lock (gate)
        {
            quota = initialQuota;
            charactersUsed = 0;
            plan = "free";
            failCount = 0;
            statistics.Clear();
            requests.Clear();
            endedSessions.Clear();
            experiments = null;
        }
    }
}

// One translate/write request as received: its path, the headers the client sets, its JSON body.
public sealed record ReceivedRequest(string Path, IReadOnlyDictionary<string, string> Headers, string Body);

// An A/B experiment the stand-in assigns; Variant "A" or "B".
public sealed record ServedExperiment(int Id, string Name, string Variant, int Breakout);
