/*
 * Builds the English-default or translated texts for the dialog that offers one more hour to sign
 * in, and substitutes the product name into some of them. Initialize fetches every text through
 * its own private getter, each of which asks LocalizerDotNetAPI.Localizer for a fixed key with an
 * English fallback. Three of the results are format strings filled with the product name, and the
 * rest are stored as returned. The properties can only be set by Initialize, so a caller must run
 * it before reading them.
 */
using System;

namespace UserAccountsUI.Localization;

public class SignInExtendedTimeDialogLocalizedStrings
{
    /// <summary>
    /// Each property holds an empty string until Initialize runs, and a later call with another
    /// product overwrites all nine.
    /// </summary>
    public string Title { get; private set; } = String.Empty;
    public string MessageLine1 { get; private set; } = String.Empty;
    public string MessageLine2 { get; private set; } = String.Empty;
    public string MessageLine3 { get; private set; } = String.Empty;
    public string Add1HourButtonText { get; private set; } = String.Empty;
    public string ExitButtonText { get; private set; } = String.Empty;
    public string SupportLinkLabelText { get; private set; } = String.Empty;
    public string SupportLinkText { get; private set; } = String.Empty;
    public string DialogWidth { get; private set; } = String.Empty;

    /// <summary>
    /// For product "App" with the default texts, Title becomes "App Sign In - Extend time",
    /// MessageLine3 becomes "Without an account, App will stop running after this extension." and
    /// ExitButtonText becomes "_Exit App".
    /// </summary>
    public void Initialize(string product)
    {
        string titleFormat = GetTitleFormat();
        // String.Format throws FormatException if the localized text has a stray brace or a
        // placeholder above {0}; a translation that omits {0} simply leaves the product name out.
        Title = String.Format(titleFormat, product);

        // These two lines are not passed through String.Format, so any braces in their
        // translations appear literally.
        MessageLine1 = GetMessageLine1Text();
        MessageLine2 = GetMessageLine2Text();

        string messageLine3Format = GetMessageLine3Format();
        MessageLine3 = String.Format(messageLine3Format, product);

        Add1HourButtonText = GetAdd1HourButtonText();

        string exitButtonTextFormat = GetExitButtonTextFormat();
        ExitButtonText = String.Format(exitButtonTextFormat, product);

        SupportLinkLabelText = GetSupportLinkLabelText();
        SupportLinkText = GetSupportLinkText();
        // The width is kept as the localized string ("350" by default), so each language can
        // supply its own value; nothing in this class parses it.
        DialogWidth = GetDialogWidth();
    }

    /// <summary>
    /// Every getter hands its constant key and English default to Localize and returns the result
    /// untouched; editing a key string changes which translation entry is looked up.
    /// </summary>
    private static string GetTitleFormat()
    {
        const string key = "UserAccountsUI.SignInExtendedTimeDialog.Title";
        const string defaultValue = "{0} Sign In - Extend time";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetMessageLine1Text()
    {
        const string key = "UserAccountsUI.SignInExtendedTimeDialog.MessageLine1";
        const string defaultValue = "Need a little more time?";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetMessageLine2Text()
    {
        const string key = "UserAccountsUI.SignInExtendedTimeDialog.MessageLine2";
        const string defaultValue = "You can add one more hour to finish creating your account or signing in.";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetMessageLine3Format()
    {
        // The key for the third line ends in ".Message", so its translations are stored under that
        // name rather than under MessageLine3.
        const string key = "UserAccountsUI.SignInExtendedTimeDialog.Message";
        const string defaultValue = "Without an account, {0} will stop running after this extension.";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetAdd1HourButtonText()
    {
        const string key = "UserAccountsUI.SignInExtendedTimeDialog.Add1HourButtonText";
        const string defaultValue = "_Add 1 Hour to Sign In";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetExitButtonTextFormat()
    {
        const string key = "UserAccountsUI.SignInExtendedTimeDialog.ExitButtonText";
        const string defaultValue = "_Exit {0}";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetSupportLinkLabelText()
    {
        const string key = "UserAccountsUI.SignInExtendedTimeDialog.SupportLinkLabelText";
        const string defaultValue = "Trouble signing in?";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetSupportLinkText()
    {
        const string key = "UserAccountsUI.SignInExtendedTimeDialog.SupportLinkText";
        const string defaultValue = "Contact Support.";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }

    private static string GetDialogWidth()
    {
        const string key = "UserAccountsUI.SignInExtendedTimeDialog.DialogWidth";
        const string defaultValue = "350";
        return LocalizerDotNetAPI.Localizer.Localize(key, defaultValue);
    }
}
