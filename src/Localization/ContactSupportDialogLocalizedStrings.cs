/*
 * Builds the text for a contact-support dialog once Initialize is called with a phone number and a
 * possibly empty serial number. Each private getter pairs a resource key with English text and
 * passes both to the localizer, and Initialize stores the results in properties that only this
 * class can set. Only the essential-information line is composed from a format; the other
 * properties hold the looked-up text as returned. Until Initialize runs, every property is an
 * empty string.
 */
namespace UserAccountsUI.Localization
{
    public class ContactSupportDialogLocalizedStrings
    {
        public string Title { get; private set; } = string.Empty;
        public string EssentialInformation { get; private set; } = string.Empty;
        public string MessageLine1 { get; private set; } = string.Empty;
        public string MessageLine2 { get; private set; } = string.Empty;
        public string ContactSupportHyperlinkText { get; private set; } = string.Empty;
        public string ContactSupportHyperlinkUri { get; private set; } = string.Empty;
        public string SupportCodeLabel { get; private set; } = string.Empty;
        public string ApplySupportCodeButtonText { get; private set; } = string.Empty;
        public string DialogWidth { get; private set; } = string.Empty;
        public string InvalidSupportCodeMessage { get; private set; } = string.Empty;

        /// <summary>
        /// Must be called before the properties are read; calling it again looks up every string
        /// again and overwrites the earlier values.
        /// </summary>
        public void Initialize(string phoneNumber, string serialNumber)
        {
            Title = GetTitle();
            // A null or empty serial number selects the one-placeholder format, so phone 0100 with
            // no serial gives "Phone: 0100." in English. Any other serial uses the two-placeholder
            // format, which puts it on a second line. A translation of the phone-only format that
            // used {1} would make string.Format throw a FormatException, because only one argument
            // is passed.
            if (string.IsNullOrEmpty(serialNumber))
            {
                var essentialFormat = GetEssentialInformationPhoneNumberOnly();
                EssentialInformation = string.Format(essentialFormat, phoneNumber);
            }
            else
            {
                var essentialFormat = GetEssentialInformationFormat();
                EssentialInformation = string.Format(essentialFormat, phoneNumber, serialNumber);
            }
            MessageLine1 = GetMessageLine1();
            MessageLine2 = GetMessageLine2();
            ContactSupportHyperlinkText = GetContactSupportHyperlinkText();
            // The link target is looked up like any other string, so each language can point the
            // hyperlink somewhere else.
            ContactSupportHyperlinkUri = GetContactSupportHyperlinkUri();
            SupportCodeLabel = GetSupportCodeLabel();
            ApplySupportCodeButtonText = GetApplySupportCodeButtonText();
            // The width stays text, as the localizer returns it. The dialogs shown here parse
            // their own DialogWidth with double.Parse, so a translation of this value must stay a
            // plain number.
            DialogWidth = GetDialogWidth();
            InvalidSupportCodeMessage = GetInvalidSupportCodeMessage();
        }

        private string GetTitle()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.Title", "Contact Support");
        }

        private string GetEssentialInformationPhoneNumberOnly()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.EssentialInformationPhoneNumberOnly", "Phone: {0}.");
        }

        private string GetEssentialInformationFormat()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.EssentialInformationFormat", "Phone: {0},\nSerial Number: {1}."); 
        }

        private string GetMessageLine1()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.MessageLine1", "Call Support to get instructions and a support code. If you receive one, please enter it below."); 
        }

        private string GetMessageLine2()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.MessageLine2", "For more help, visit ");
        }

        private string GetContactSupportHyperlinkText() 
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.ContactSupportHyperlinkText", "Draviza Support.");
        }

        private string GetContactSupportHyperlinkUri()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.ContactSupportHyperlinkUri", "https://support.nordavo.example/support");
        }

        private string GetSupportCodeLabel()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.SupportCodeLabel", "Support Code:");
        }

        private string GetApplySupportCodeButtonText()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.ApplySupportCodeButtonText", "Apply Support Code");
        }

        private string GetDialogWidth()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.DialogWidth", "350");
        }

        private string GetInvalidSupportCodeMessage()
        {
            return LocalizerDotNetAPI.Localizer.Localize("UserAccountsUI.ContactSupportDialog.InvalidSupportCode", "The support code is not valid.");
        }
    }
}
