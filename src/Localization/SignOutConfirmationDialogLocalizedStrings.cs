/*
 * Gathers the texts for the dialog that asks whether to stay signed in, sign out, or sign out and
 * exit, with the product name filled into several of them. Initialize calls one private getter per
 * text, and each getter asks LocalizerDotNetAPI.Localizer for a fixed key along with an English
 * fallback. The title and the first three message lines are format strings completed with
 * String.Format, while the fourth line, the three button captions and the width are stored exactly
 * as returned. Until Initialize is called, every property reads as an empty string.
 */
using System;

namespace UserAccountsUI.Localization;

public class SignOutConfirmationDialogLocalizedStrings
{
    public string Title { get; private set; } = String.Empty;
    public string MessageLine1 { get; private set; } = String.Empty;
    public string MessageLine2 { get; private set; } = String.Empty;
    public string MessageLine3 { get; private set; } = String.Empty;
    public string MessageLine4 { get; private set; } = String.Empty;
    public string KeepMeSignedInButtonText { get; private set; } = String.Empty;
    public string SignOutButtonText { get; private set; } = String.Empty;
    public string SignOutAndExitButtonText { get; private set; } = String.Empty;
    public string DialogWidth { get; private set; } = String.Empty;

    /// <summary>
    /// Example with product "App" and the default texts: Title is "App - Sign Out Confirmation" and
    /// MessageLine3 is "Signing out means you will be asked to sign in again the next time App
    /// starts."
    /// </summary>
    public void Initialize(string product)
    {
        string titleFormat = GetTitleFormat();
        // Each formatted text fills only placeholder {0}; a translation containing {1} or an
        // unmatched brace makes String.Format throw, and Initialize stops at that line, leaving
        // the later properties as they were.
        Title = String.Format(titleFormat, product);

        string messageLine1Format = GetMessageLine1Format();
        MessageLine1 = String.Format(messageLine1Format, product);

        string messageLine2Format = GetMessageLine2Format();
        MessageLine2 = String.Format(messageLine2Format, product);

        string messageLine3Format = GetMessageLine3Format();
        MessageLine3 = String.Format(messageLine3Format, product);

        // MessageLine4 and the button texts are not formatted, so a product placeholder in their
        // translations would be shown as literal "{0}".
        MessageLine4 = GetMessageLine4();

        KeepMeSignedInButtonText = GetKeepMeSignedInButtonText();
        SignOutButtonText = GetSignOutButtonText();
        SignOutAndExitButtonText = GetSignOutAndExitButtonText();
        // DialogWidth defaults to the string "350" and stays a string here; any conversion to a
        // number is up to the code that reads it.
        DialogWidth = GetDialogWidth();
    }

    /// <summary>
    /// Every getter returns Localize(key, default) unchanged; the key constants must match the
    /// entries in the translation tables for translations to be used.
    /// </summary>
    private static string GetTitleFormat()
    {
        const string key = "UserAccountsUI.SignOutConfirmationDialog.Title";
        const string defaultValue = "{0} - Sign Out Confirmation";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetMessageLine1Format()
    {
        const string key = "UserAccountsUI.SignOutConfirmationDialog.MessageLine1Format";
        const string defaultValue = "A Draviza Portal account is required to run {0}.";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetMessageLine2Format()
    {
        const string key = "UserAccountsUI.SignOutConfirmationDialog.MessageLine2Format";
        const string defaultValue = "If you need to switch accounts, please do so before shutting down {0}.";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetMessageLine3Format()
    {
        const string key = "UserAccountsUI.SignOutConfirmationDialog.MessageLine3Format";
        const string defaultValue = "Signing out means you will be asked to sign in again the next time {0} starts.";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetMessageLine4()
    {
        const string key = "UserAccountsUI.SignOutConfirmationDialog.MessageLine4";
        const string defaultValue = "What would you like to do?";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetKeepMeSignedInButtonText()
    {
        const string key = "UserAccountsUI.SignOutConfirmationDialog.KeepMeSignedInButtonText";
        const string defaultValue = "_Keep Me Signed In";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetSignOutButtonText()
    {
        const string key = "UserAccountsUI.SignOutConfirmationDialog.SignOutButtonText";
        const string defaultValue = "_Sign Out";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetSignOutAndExitButtonText()
    {
        const string key = "UserAccountsUI.SignOutConfirmationDialog.SignOutAndExitButtonText";
        const string defaultValue = "Sign Out And _Exit";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetDialogWidth()
    {
        const string key = "UserAccountsUI.SignOutConfirmationDialog.DialogWidth";
        const string defaultValue = "350";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }
}
