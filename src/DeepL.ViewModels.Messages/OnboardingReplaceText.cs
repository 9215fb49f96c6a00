/*
 * A message holding onboarding replacement text, stored exactly as passed.
 */
using DeepL.Models.Messages;

namespace DeepL.ViewModels.Messages;

public class OnboardingReplaceText : Message
{
    public OnboardingReplaceText(string text) => Text = text;
    public string Text { get; }
}
