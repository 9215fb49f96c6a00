/*
 * Font weights a UiStringPart can set, in increasing weight.
 */
namespace DeepL.ViewModels.Helper;

public enum UiStringWeight
{
    Medium,
    SemiBold,
    Bold
}
