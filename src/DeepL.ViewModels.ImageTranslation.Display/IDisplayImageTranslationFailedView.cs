namespace DeepL.ViewModels.ImageTranslation.Display;

/// <summary>
/// View shown when an image translation has failed.
/// </summary>
public interface IDisplayImageTranslationFailedView
{
	/// <summary>
	/// Whether the view is currently shown.
	/// </summary>
	public bool IsShowing { get; }

	/// <summary>
	/// Shows the view.
	/// </summary>
	public void Show();
}
