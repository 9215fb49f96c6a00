/*
 * Gives the web experiments as one string for the web app.
 */
namespace DeepL.ViewModels.Experiments;

public interface IAbExperimentsViewModel
{
    string ExperimentsStringForWeb { get; }
}
