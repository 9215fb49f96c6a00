using DeepL.Models.Oidc.Api;

namespace DeepL.Models.OptionsHandling;

// The signed-in user and tokens, kept between runs.
public interface IUserConfigurationHandling
{
    RefreshToken LoadRefreshToken();

    void ClearRefreshToken();

    AccessToken LoadAccessToken();

    // null when no signed-in user is stored
    IUser? LoadUser();

    ProCountryState LoadProCountryState();

    void SaveProCountryState(ProCountryState proCountryState);

    // Sign-in data stored by versions before the OIDC sign-in.
    bool HasOldUserInformation { get; }

    void ClearOldUserInformation();
}
