using System.Reactive;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Nudge;

/// <summary>The hint shown below the popup the first time Quick Write opens.</summary>
public interface IQuickWriteNudgeViewModel
{
    IObservable<Unit> ObserveCloseSignals { get; }
}
