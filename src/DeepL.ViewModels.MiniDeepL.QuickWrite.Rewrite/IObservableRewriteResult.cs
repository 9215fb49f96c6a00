namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;

/// <summary>The result of the latest rewrite of the Quick Write page.</summary>
public interface IObservableRewriteResult
{
    RewriteInfo? LatestRewriteInfo { get; }
}
