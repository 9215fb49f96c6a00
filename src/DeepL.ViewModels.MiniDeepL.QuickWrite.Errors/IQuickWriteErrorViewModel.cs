using System.Reactive;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;

/// <summary>The error part of the Quick Write page; asks the page to rewrite again.</summary>
public interface IQuickWriteErrorViewModel
{
    /// <summary>Rewrite from the start (e.g. after the user accepted an involuntary logout).</summary>
    IObservable<Unit> ObserveFirstRewriteRequest { get; }

    /// <summary>Rewrite again after an error.</summary>
    IObservable<Unit> ObserveRetryRequest { get; }
}
