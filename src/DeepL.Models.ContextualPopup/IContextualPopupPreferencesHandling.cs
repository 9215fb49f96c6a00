using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace DeepL.Models.ContextualPopup;

/// <summary>
/// PublicAPI keeps JetBrains analysis from reporting these members as unused when this assembly
/// never calls them.
/// </summary>
[PublicAPI]
[SuppressMessage("ReSharper", "CheckNamespace")]
public interface IContextualPopupPreferencesHandling
{
    #region Quick Write page

    /// <summary>
    /// The last set writing style, set for the contextual popup (i.e. on the Quick Write page).
    /// <para>
    /// Can be null, if no style has been set, or has been removed.
    /// </para>
    /// </summary>
    string? LastUsedQuickWriteStyle { get; set; }

    #endregion
}
