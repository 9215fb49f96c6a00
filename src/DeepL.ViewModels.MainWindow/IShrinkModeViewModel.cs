/*
 * Reports shrink mode and its width threshold, with constants for minimum width and default
 * threshold.
 */
using System.ComponentModel;

namespace DeepL.ViewModels.MainWindow;

public interface IShrinkModeViewModel : INotifyPropertyChanged
{
	public const double MinWindowWidth = 990.0;
	public const double DefaultShrinkModeThreshold = 1039.5;
	bool IsShrinkMode { get; }
	double ShrinkModeThreshold { get; }
}
