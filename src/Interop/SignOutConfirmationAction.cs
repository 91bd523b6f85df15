namespace Interop
{
    /// <summary>
    /// The choice made in the sign-out confirmation dialog. NoAction comes first, so a dialog
    /// closed from its title bar reports it.
    /// </summary>
    public enum SignOutConfirmationAction
    {
        NoAction,
        KeepMeSignedIn,
        SignOut,
        SignOutAndExit
    }
}
