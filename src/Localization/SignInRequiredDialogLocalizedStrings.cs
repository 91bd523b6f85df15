/*
 * Builds the text for a dialog shown once time is up and sign-in is required. Initialize formats
 * the title with the product name. The remaining strings are fetched from the localizer by key
 * with English text and stored unchanged. Every property is an empty string until Initialize runs.
 */
namespace UserAccountsUI.Localization
{
    public class SignInRequiredDialogLocalizedStrings
    {
        public string Title { get; private set; } = string.Empty;
        public string MessageLine1Text { get; private set; } = string.Empty;
        public string MessageLine2Text { get; private set; } = string.Empty;
        public string MessageLine3Text { get; private set; } = string.Empty;
        public string SignInButtonText { get; private set; } = string.Empty;
        public string ContactSupportButtonText { get; private set; } = string.Empty;
        public string DialogWidth { get; private set; } = string.Empty;

        public void Initialize(string product)
        {
            var titleFormat = GetTitleFormat();
            // Only the title is a format: product "Editor" gives "Editor - Sign In Required" in
            // English, and a null product formats as an empty name.
            Title = string.Format(titleFormat, product);
            MessageLine1Text = GetMessageLine1Text();
            MessageLine2Text = GetMessageLine2Text();
            MessageLine3Text = GetMessageLine3Text();
            // Both button texts begin with an underscore, which WPF treats as an access-key marker
            // when the text is shown as a button's content.
            SignInButtonText = GetSignInButtonText();
            ContactSupportButtonText = GetContactSupportButtonText();
            DialogWidth = GetDialogWidth();
        }

        private string GetTitleFormat()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.SignInRequiredDialog.Title", "{0} - Sign In Required");
        }

        private string GetMessageLine1Text()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.SignInRequiredDialog.MessageLine1", "Time's Up");
        }

        private string GetMessageLine2Text()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.SignInRequiredDialog.MessageLine2", "Your session has ended, but you can pick up right where you left off by signing in with your Draviza account.");
        }

        private string GetMessageLine3Text()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.SignInRequiredDialog.MessageLine3", "Need a hand? Select Contact Support.");
        }
        private string GetSignInButtonText()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.SignInRequiredDialog.SignInButtonText", "_Sign In");
        }

        private string GetContactSupportButtonText()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.SignInRequiredDialog.ContactSupportButtonText", "_Contact Support");
        }

        private string GetDialogWidth()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.SignInRequiredDialog.DialogWidth", "350");
        }
    }
}
