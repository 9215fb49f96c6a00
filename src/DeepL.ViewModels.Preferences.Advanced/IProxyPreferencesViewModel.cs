/*
 * Contract for editing proxy settings. Each value (use proxy, use credentials, host, port,
 * username, password) has a read-only flag next to it, and host and username also have delete
 * commands. IsProxyAdminControlled is exposed alongside these. The port is held as text, and
 * ConvertTextToPortNumber maps text to a nullable number. ApplyChanges and Reset are separate
 * operations on the whole set.
 */
using System.Security;
using System.Windows.Input;

namespace DeepL.ViewModels.Preferences.Advanced;

public interface IProxyPreferencesViewModel
{
    bool              IsProxyAdminControlled          { get; }
    bool              UseProxy                        { get; set; }
    bool              IsUseProxyReadOnly              { get; }
    bool              ShowUseProxyTitle               { get; }
    bool              UseProxyCredentials             { get; set; }
    bool              IsUseProxyCredentialsReadOnly   { get; }
    bool              ShowUseProxyCredentialsTitle    { get; }
    string            Host                            { get; set; }
    bool              IsHostReadOnly                  { get; }
    bool              IsHostDeleteable                { get; }
    ICommand          DeleteHostCommand               { get; }
    string            Port                            { get; set; }
    bool              IsPortReadOnly                  { get; }
    string            Username                        { get; set; }
    bool              IsUsernameReadOnly              { get; }
    bool              IsUsernameDeleteable            { get; }
    ICommand          DeleteUsernameCommand           { get; }
    /// <summary>
    /// Unlike the other text fields, the password is a SecureString.
    /// </summary>
    SecureString      Password                        { get; set; }
    bool              IsPasswordReadOnly              { get; }

    int?              ConvertTextToPortNumber( string portText );

    void ApplyChanges();
    void Reset();
}
