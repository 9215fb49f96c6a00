/*
 * A close event tied to an optional process name.
 */
namespace DeepL.Models.Statistics.Domain;

public sealed class ClosedStatistic : Statistic
{
    public string? Process { get; set; }

    public ClosedStatistic Clone()
    {
        // Shallow copy; the clone shares the same Process string.
        return (ClosedStatistic)MemberwiseClone();
    }

    /// <summary>
    /// Not sent until Process has been assigned.
    /// </summary>
    public override bool ShouldBeSent => Process != null;

    public override string ToString() => $"{base.ToString()},Process:{Process}";
}
