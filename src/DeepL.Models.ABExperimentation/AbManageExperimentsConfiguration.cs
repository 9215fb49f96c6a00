/*
 * Supplies a fixed two-hour interval between automatic experiment refreshes.
 */
namespace DeepL.Models.ABExperimentation;

internal sealed class AbManageExperimentsConfiguration : IAbManageExperimentsConfiguration
{
    public TimeSpan UpdateInterval => TimeSpan.FromHours(2);
}
