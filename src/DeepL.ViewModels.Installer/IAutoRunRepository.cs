/*
 * Exposes a settable autorun flag and a busy flag, each also as an observable stream.
 */
using System;

namespace DeepL.ViewModels.Installer;

public interface IAutoRunRepository
{
    bool IsAutorunEnabled { get; set; }

    IObservable<bool> ObserveIsAutorunEnabled { get; }

    bool IsAutorunEnabledBusy { get; }

    IObservable<bool> ObserveIsAutorunEnabledBusy { get; }
}
