using System;
using System.Reactive;
using System.Windows.Input;
using DeepL.Models.Statistics.Domain;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Browser;

/// <summary>
///     Represents to the outside the basics of the BrowserViewModel to avoid a circular dependency
/// </summary>
public interface IBrowserViewModel
{
    public ViewOpenedKind CurrentViewOpenedKind { get; }

    string Url { get; }

    /// <summary>
    /// The status is settable through this interface. ObserveBrowserStatus exposes it as a stream.
    /// </summary>
    BrowserStatus BrowserStatus { get; set; }

    public IObservable<BrowserStatus> ObserveBrowserStatus { get; }

    /// <summary>
    ///     Emits an observable event when something has been changed by the user within the browser, this does not include API
    ///     requests, js code, or reloads
    /// </summary>
    public IObservable<Unit> ObserveUserChanges { get; }

    /// <summary>
    ///     Emits an observable event when a reload signal has been received
    /// </summary>
    public IObservable<Unit> ObserveReloadSignals { get; }

    ICommand RestartCommand { get; }

    ICommand ReloadCommand { get; }

    ICommand LearnWhyCommand { get; }

    /// <summary>
    /// This may be null, so readers must handle the case where no message is set.
    /// </summary>
    string? LoadErrorMessage { get; set; }

    /// <summary>
    /// This is exposed here so that dependents need not reference the concrete view model.
    /// </summary>
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
}
