namespace DeepL.Models.InstanceId;

// The id of this installation, kept across runs.
public interface IInstanceIdRepository
{
    Guid Id { get; }

    // True when no id was stored yet and this run created it (a first start).
    bool CreatedOnThisRun { get; }

    // Replaces the stored id with a new one.
    void Reset();
}
