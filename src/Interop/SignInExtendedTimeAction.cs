namespace Interop
{
    /// <summary>
    /// The choice made in the sign-in extended time dialog. NoAction comes first, so a dialog
    /// closed from its title bar or by its timeout reports it.
    /// </summary>
    public enum SignInExtendedTimeAction
    {
        NoAction,
        AddHour,
        Exit,
        ContactSupport
    }
}
