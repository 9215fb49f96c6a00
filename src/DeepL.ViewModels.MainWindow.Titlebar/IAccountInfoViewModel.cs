/*
 * Contract for the account info panel: localized texts, login state, username and e-mail with a
 * shortened form and a tooltip flag, and translator and Write product names with pro flags. It
 * also covers badge visibility flags, product availability, promotion text, and the sign-up, login
 * and pro page commands.
 */
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MainWindow.Titlebar;

public interface IAccountInfoViewModel
{
	ICurrentTextsViewModel CurrentTextsViewModel { get; }
	bool IsLoggedIn { get; }
	bool IsUsernameVisible { get; }
	string Username { get; }
	bool IsShortenedEmailVisible { get; }
	string ShortenedEmail { get; }
	bool IsEmailToolTipVisible { get; }
	string Email { get; }
	string TranslatorProductName { get; }
	bool IsTranslatorPro { get; }
	string WriteProductName { get; }
	bool IsWritePro { get; }
	bool IsWriteProductAvailable { get; }
	bool IsTranslatorProductBadgeVisible { get; }
	bool IsProductBadgeSeparatorVisible { get; }
	bool IsWriteProductBadgeVisible { get; }
	bool IsProductBadgeAreaVisible { get; }
	bool IsPromotionVisible { get; }
	string PromotionText { get; }
	string PromotionLinkText { get; }
	ICommand ShowSignUpCommand { get; }
	ICommand LoginCommand { get; }
	ICommand ShowProPageCommand { get; }
	bool IsTranslateProductAvailable { get; }
}
