/*
 * Pairs an expected settings version with a check that takes a version and may show a dialog.
 */
namespace DeepL.ViewModels.HiddenMenu;

public interface ISettingsVersionChecker
{
    void CheckVersionAndShowDialog(int version);

    int ExpectedVersion { get; }
}
