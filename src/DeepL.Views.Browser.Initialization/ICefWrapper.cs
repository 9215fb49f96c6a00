/*
 * Contract for starting CEF, checking its state and running work on its UI thread.
 */
using System;
using System.Threading.Tasks;

namespace DeepL.Views.Browser.Initialization;

public interface ICefWrapper
{
    bool IsError { get; }

    bool IsInitialized { get; }

    bool Initialize(ICefSettings cefSettings);

    Task StartInUiThreadAsync(Action action);
}
