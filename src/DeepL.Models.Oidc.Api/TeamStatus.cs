/*
 * Team membership status, where zero means Unspecified rather than Single.
 */
namespace DeepL.Models.Oidc.Api;

public enum TeamStatus
{
    Unspecified = 0,
    Single = 1,
    TeamMember = 2,
    TeamMaster = 3
}
