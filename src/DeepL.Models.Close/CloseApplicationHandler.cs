/*
 * Reads and writes the closing behavior through the general preferences, keeping no copy of its
 * own, so each read reflects the current preference value.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;



namespace DeepL.Models.Close;



/// <summary>
/// Concrete implementation of <see cref="ICloseApplicationHandler"/>.
/// </summary>
internal sealed class CloseApplicationHandler(IGeneralPreferencesHandling generalPreferencesHandling) : ICloseApplicationHandler, IContainerInstance
{
    private readonly IGeneralPreferencesHandling generalPreferencesHandling = generalPreferencesHandling;



    /// <inheritdoc/>
    public ClosingBehavior ClosingBehavior => generalPreferencesHandling.ClosingBehavior;

    /// <inheritdoc/>
    public void UpdateClosingBehavior(ClosingBehavior newValue)
    {
        // Equal values are skipped, so the preference setter runs only when the behavior actually
        // changes.
        if (generalPreferencesHandling.ClosingBehavior != newValue)
        {
            generalPreferencesHandling.ClosingBehavior = newValue;
        }
    }
}
