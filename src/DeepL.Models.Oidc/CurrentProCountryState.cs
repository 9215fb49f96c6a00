/*
 * Holds the user's pro-country state, loading it from user configuration at construction and
 * saving it again on every change. Changes are pushed to subscribers through a subject that is
 * disposed together with this object.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;

namespace DeepL.Models.Oidc;

#pragma warning disable MA0046 // Use EventHandler<T> to declare events
internal sealed class CurrentProCountryState : ICurrentProCountryState, ISetCurrentProCountryState
{
    private readonly IUserConfigurationHandling userConfigurationHandling;
    private readonly CompositeDisposable compositeDisposable = new();

    private ProCountryState proCountryState;

    #region ICurrentProCountryState

    /// <inheritdoc/>
    public ProCountryState ProCountry
    {
        get => proCountryState;
        set
        {
            // Only an actual change is published and persisted, so assigning the current value
            // again writes nothing.
            if (proCountryState != value)
            {
                proCountryState = value;
                proCountryStateSubject.OnNext(value);
                // Subscribers are notified before the value is saved, so a failing save still
                // leaves the new value in memory and announced.
                userConfigurationHandling.SaveProCountryState(value);
            }
        }
    }

    /// <inheritdoc/>
    public IObservable<ProCountryState> ObserveProCountryChanges => proCountryStateSubject.AsObservable();
    /// <summary>
    /// A plain Subject does not replay, so subscribers only hear changes made after they subscribe;
    /// the loaded value is never emitted.
    /// </summary>
    private readonly Subject<ProCountryState> proCountryStateSubject = new();

    #endregion

    /// <summary>
    ///     Constructors an empty CurrentProCountryState and restores any current pro country states from <see cref="userConfigurationHandling"/>.
    /// </summary>
    /// <param name="userConfigurationHandling">
    ///     Instance of <see cref="IUserConfigurationHandling"/> for restoring any stored pro country states from previous session.
    /// </param>
    public CurrentProCountryState(IUserConfigurationHandling userConfigurationHandling)
    {
        this.userConfigurationHandling = userConfigurationHandling;
        // The restored value is assigned to the field directly, bypassing the setter, so loading
        // neither saves nor publishes.
        proCountryState = userConfigurationHandling.LoadProCountryState();
        proCountryStateSubject.DisposeLaterBy(compositeDisposable);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}
