namespace DeepL.ViewModels.App;

// What the App itself asks of the program: user activity, the start statistic, the statistics flush on shutdown.
public interface IAppViewModel
{
    void SignalAppActivity();
    void PublishAppStartedStatistic();
    void FlushBufferedStatistics();
}
