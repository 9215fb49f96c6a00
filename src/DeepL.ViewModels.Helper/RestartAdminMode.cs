namespace DeepL.ViewModels.Helper;

public enum RestartAdminMode
{
    /// <summary>Restart with the admin rights the app has now.</summary>
    NonAdmin,
    OverridableMachineWide,
    AsAdmin = OverridableMachineWide,
    NotAdmin = NonAdmin,
    ForceNoAdmin = NonAdmin
}
