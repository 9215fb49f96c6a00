/*
 * Contract for the title bar's account buttons: localized texts, visibility flags for sign-up,
 * upgrade and login, and the command behind each button.
 */
using System.Windows.Input;

using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow.Titlebar;

public interface IAccountBarViewModel
{
	ICurrentTextsViewModel CurrentTextsViewModel { get; }
	bool IsSignUpButtonVisible { get; }
	bool IsUpgradeButtonVisible { get; }
	bool IsLoginButtonVisible { get; }
	ICommand ShowSignUpCommand { get; }
	ICommand UpgradeCommand { get; }
	ICommand LoginCommand { get; }
}
