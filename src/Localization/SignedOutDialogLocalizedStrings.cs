/*
 * Prepares the texts for the notice shown after the user has been signed out: a title, a message
 * and an OK caption, plus a width value. Initialize reads each one from
 * LocalizerDotNetAPI.Localizer through a private getter that supplies a fixed key and an English
 * default. It then puts the product name into the title and message with String.Format.
 */
using System;

namespace UserAccountsUI.Localization;

public class SignedOutDialogLocalizedStrings
{
    public string Title { get; private set; } = String.Empty;
    public string Message { get; private set; } = String.Empty;
    public string OkButtonText { get; private set; } = String.Empty;
    public string DialogWidth { get; private set; } = String.Empty;

    /// <summary>
    /// With product "App" and the defaults, Message becomes "You have been signed out. Please sign
    /// in again to continue using App."; OkButtonText and DialogWidth ("350") are kept as returned.
    /// </summary>
    public void Initialize(string product)
    {
        string titleFormat = GetTitleFormat();
        Title = String.Format(titleFormat, product);

        string messageFormat = GetMessageFormat();
        Message = String.Format(messageFormat, product);

        OkButtonText = GetOkButtonText();
        DialogWidth = GetDialogWidth();
    }

    private static string GetTitleFormat()
    {
        const string key = "UserAccountsUI.SignedOutDialog.Title";
        // The default title is the same as the sign-out confirmation dialog's, but it is looked up
        // under its own key, so translations can differ.
        const string defaultValue = "{0} - Sign Out Confirmation";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetMessageFormat()
    {
        const string key = "UserAccountsUI.SignedOutDialog.MessageFormat";
        const string defaultValue = "You have been signed out. Please sign in again to continue using {0}.";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetOkButtonText()
    {
        const string key = "UserAccountsUI.SignedOutDialog.OkButtonText";
        const string defaultValue = "OK";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetDialogWidth()
    {
        const string key = "UserAccountsUI.SignedOutDialog.DialogWidth";
        const string defaultValue = "350";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }
}
