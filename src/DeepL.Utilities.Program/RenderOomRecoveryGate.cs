/*
 * Limits recoveries with a sliding time window, keeping a queue of accepted timestamps (oldest
 * first) and allowing at most maxRecoveries within windowMs.
 */
namespace DeepL.Utilities.Program;

public sealed class RenderOomRecoveryGate
{
    private readonly int _maxRecoveries;
    private readonly long _windowMs;
    private readonly Queue<long> _recoveryTimestampsMs = new();

    public RenderOomRecoveryGate(int maxRecoveries, long windowMs)
    {
        _maxRecoveries = maxRecoveries;
        _windowMs      = windowMs;
    }

    public bool TryRecover(long nowMs)
    {
        // Example with max 2 and window 1000: calls at 0 and 500 are accepted and 900 is refused.
        // At 1100, the stamp 0 expires and the call is accepted; refused calls are not recorded.
        while (_recoveryTimestampsMs.Count > 0 && nowMs - _recoveryTimestampsMs.Peek() > _windowMs)
        {
            _recoveryTimestampsMs.Dequeue();
        }

        if (_recoveryTimestampsMs.Count >= _maxRecoveries)
        {
            return false;
        }

        _recoveryTimestampsMs.Enqueue(nowMs);
        return true;
    }
}
