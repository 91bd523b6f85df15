/*
 * Builds the text for a dialog that counts down the minutes left before sign-in is needed, given a
 * product name and a minute count. Initialize looks up each string through the localizer by key
 * and English text. It fills the title and first message from formats, then picks one of two
 * wordings for the second message by how many minutes remain. Every property stays an empty string
 * until Initialize runs.
 */
namespace UserAccountsUI.Localization
{
    public class MinutesLeftToSignInDialogLocalizedStrings
    {
        public string Title { get; private set; } = string.Empty;
        public string MessageLine1 { get; private set; } = string.Empty;
        public string MessageLine2 { get; private set; } = string.Empty;
        public string SignInButtonText { get; private set; } = string.Empty;
        public string CreateAccountButtonText { get; private set; } = string.Empty;
        public string ContactSupportLinkText { get; private set; } = string.Empty;
        public string DialogWidth { get; private set; } = string.Empty;

        public void Initialize(string product, int minutesToRun)
        {
            var titleFormat = GetTitleFormat();
            // The title takes the product as {0} and the minutes as {1}, so product "Editor" with
            // 10 minutes gives "Editor - 10 Minutes Left" in English.
            Title = string.Format(titleFormat, product, minutesToRun);

            var message1Format = GetMessageLine1Format();
            // Only the minute count is passed here, so a translated format can use {0} and nothing
            // else.
            MessageLine1 = string.Format(message1Format, minutesToRun);

            // More than five minutes selects the request wording; five or fewer, including zero or
            // negative counts, selects the more urgent command wording. For example, 6 gives the
            // first and 5 the second. Both formats receive the product as {0}.
            if (minutesToRun > 5)
            {
                var messageFormat = GetMessageRequestFormat();
                MessageLine2 = string.Format(messageFormat, product);
            }
            else
            {
                var messageFormat = GetMessageCommandFormat();
                MessageLine2 = string.Format(messageFormat, product);
            }
            // The button, link and width texts take no arguments and are stored as returned.
            SignInButtonText = GetSignInButtonText();
            CreateAccountButtonText = GetCreateAccountButtonText();
            ContactSupportLinkText = GetContactSupportLinkText();
            DialogWidth = GetDialogWidth();
        }

        private string GetTitleFormat()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.MinutesLeftToSignInDialog.TitleFormat", "{0} - {1} Minutes Left");
        }

        private string GetMessageLine1Format()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.MinutesLeftToSignInDialog.MessageLine1Format", "{0} Minutes Remaining");
        }

        private string GetMessageRequestFormat()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.MinutesLeftToSignInDialog.MessageRequestFormat", "Please finish creating your account or sign in now to keep using {0} without interruption.");
        }

        private string GetMessageCommandFormat()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.MinutesLeftToSignInDialog.MessageCommandFormat", "Sign in or finish creating your account now to avoid {0} stopping.");
        }

        private string GetSignInButtonText()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.MinutesLeftToSignInDialog.SignInButtonText", "Sign In");
        }

        private string GetCreateAccountButtonText()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.MinutesLeftToSignInDialog.CreateAccountButtonText", "Create Account");
        }
        private string GetContactSupportLinkText()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.MinutesLeftToSignInDialog.ContactSupportLinkText", "Contact Support");
        }

        private string GetDialogWidth()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.MinutesLeftToSignInDialog.DialogWidth", "350");
        }
    }
}
