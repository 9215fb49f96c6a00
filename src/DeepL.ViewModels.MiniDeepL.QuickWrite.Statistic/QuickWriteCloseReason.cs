namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;

/// <summary>Why the Quick Write popup closed.</summary>
public enum QuickWriteCloseReason
{
    Unspecified = 0,
    TextReplaced,
    SignUpOpened,
    TryProOpened,
    LoginOpened,
    TextCopied,
    AppOpened,
    UpgradeOpened
}
