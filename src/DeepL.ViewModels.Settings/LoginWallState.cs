/*
 * An enumeration whose single member, Unknown, is also its default value.
 */
namespace DeepL.ViewModels.Settings;

public enum LoginWallState
{
    Unknown
}
