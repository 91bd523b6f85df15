/*
 * Checks the text that each dialog's localized-strings class builds from the static localizer:
 * English defaults with the product name filled in, the format chosen by serial number or by
 * minutes left, a partial German translation, and whether two dialogs' XAML binds only properties
 * that Initialize fills. Every test first calls Localizer.SetLanguage, which replaces the
 * localizer's one shared table from Localization/<TLA>.json beside the test run. It then calls
 * Initialize, which reads whichever table was set last.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using LocalizerDotNetAPI;
using UserAccountsUI.Localization;
using Xunit;

namespace UserAccountsUI.Tests
{
    /// <summary>
    /// The localizer is static, so every test that sets a language stays in this one class, whose
    /// tests run one at a time.
    /// </summary>
    public class LocalizedStringsTests
    {
        /// <summary>
        /// Every expected English text below repeats this name where the product goes.
        /// </summary>
        private const string Product = "Draviza";

        [Fact]
        public void SignInExtendedTimeDialog_EnglishDefaultsTakeTheProduct()
        {
            // Resets the shared table before the strings are built, since a table left by a DEU
            // test could replace some of these defaults.
            Localizer.SetLanguage("ENU");
            var strings = new SignInExtendedTimeDialogLocalizedStrings();
            strings.Initialize(Product);

            Assert.Equal("Draviza Sign In - Extend time", strings.Title);
            Assert.Equal("Without an account, Draviza will stop running after this extension.", strings.MessageLine3);
            // In WPF the underscore marks the access key, so it stays in the expected text.
            Assert.Equal("_Add 1 Hour to Sign In", strings.Add1HourButtonText);
            Assert.Equal("_Exit Draviza", strings.ExitButtonText);
            // DialogWidth comes back as a string, like the other texts, not as a number.
            Assert.Equal("350", strings.DialogWidth);
        }

        [Fact]
        public void SignOutConfirmationDialog_EnglishDefaultsTakeTheProduct()
        {
            Localizer.SetLanguage("ENU");
            var strings = new SignOutConfirmationDialogLocalizedStrings();
            strings.Initialize(Product);

            Assert.Equal("Draviza - Sign Out Confirmation", strings.Title);
            Assert.Equal("A Draviza Portal account is required to run Draviza.", strings.MessageLine1);
            Assert.Equal("If you need to switch accounts, please do so before shutting down Draviza.", strings.MessageLine2);
            Assert.Equal("Signing out means you will be asked to sign in again the next time Draviza starts.", strings.MessageLine3);
            Assert.Equal("Sign Out And _Exit", strings.SignOutAndExitButtonText);
        }

        [Fact]
        public void SignedOutDialog_EnglishDefaultsTakeTheProduct()
        {
            Localizer.SetLanguage("ENU");
            var strings = new SignedOutDialogLocalizedStrings();
            strings.Initialize(Product);

            Assert.Equal("Draviza - Sign Out Confirmation", strings.Title);
            Assert.Equal("You have been signed out. Please sign in again to continue using Draviza.", strings.Message);
            Assert.Equal("OK", strings.OkButtonText);
        }

        [Fact]
        public void SignInRequiredDialog_EnglishDefaultsTakeTheProduct()
        {
            Localizer.SetLanguage("ENU");
            var strings = new SignInRequiredDialogLocalizedStrings();
            strings.Initialize(Product);

            Assert.Equal("Draviza - Sign In Required", strings.Title);
            Assert.Equal("Time's Up", strings.MessageLine1Text);
            Assert.Equal("_Contact Support", strings.ContactSupportButtonText);
        }

        [Theory]
        [InlineData("SN-42", "Phone: 555-0100,\nSerial Number: SN-42.")]
        [InlineData("", "Phone: 555-0100.")]
        public void ContactSupportDialog_SerialNumberSelectsTheFormat(string serialNumber, string expected)
        {
            Localizer.SetLanguage("ENU");
            var strings = new ContactSupportDialogLocalizedStrings();
            // A non-empty serial number picks the two-line format, "Phone: <phone>,\nSerial
            // Number: SN-42."; an empty one picks the phone-only format, which ends in a period
            // instead.
            strings.Initialize("555-0100", serialNumber);

            Assert.Equal(expected, strings.EssentialInformation);
            Assert.Equal("Contact Support", strings.Title);
            Assert.Equal("The support code is not valid.", strings.InvalidSupportCodeMessage);
        }

        [Theory]
        [InlineData(6, "Please finish creating your account or sign in now to keep using Draviza without interruption.")]
        [InlineData(5, "Sign in or finish creating your account now to avoid Draviza stopping.")]
        public void MinutesLeftToSignInDialog_FiveMinutesOrFewerCommand(int minutes, string expectedLine2)
        {
            Localizer.SetLanguage("ENU");
            var strings = new MinutesLeftToSignInDialogLocalizedStrings();
            // Six minutes gives the gentler second line and five gives the command, so the switch
            // falls between 5 and 6, while Title and MessageLine1 take the count in both cases.
            strings.Initialize(Product, minutes);

            Assert.Equal($"Draviza - {minutes} Minutes Left", strings.Title);
            Assert.Equal($"{minutes} Minutes Remaining", strings.MessageLine1);
            Assert.Equal(expectedLine2, strings.MessageLine2);
        }

        [Fact]
        public void Translation_ReplacesItsKeyAndLeavesOthersAtTheirDefaults()
        {
            // The DEU table replaces Title but not Message, so a partial translation falls back to
            // the English default key by key.
            Localizer.SetLanguage("DEU");
            var strings = new SignedOutDialogLocalizedStrings();
            strings.Initialize(Product);

            Assert.Equal("Draviza - Abmeldung bestätigt", strings.Title);
            Assert.Equal("You have been signed out. Please sign in again to continue using Draviza.", strings.Message);
        }

        [Fact]
        public void Translation_WithAnUnfilledPlaceholderThrows()
        {
            Localizer.SetLanguage("DEU");
            var strings = new SignInRequiredDialogLocalizedStrings();

            // The DEU text for this dialog has a placeholder that Initialize supplies no value
            // for, so Initialize throws FormatException rather than returning.
            Assert.Throws<FormatException>(() => strings.Initialize(Product));
        }

        [Theory]
        [InlineData("SignInExtendedTimeDialog.xaml", typeof(SignInExtendedTimeDialogLocalizedStrings))]
        [InlineData("SignOutConfirmationDialog.xaml", typeof(SignOutConfirmationDialogLocalizedStrings))]
        public void DialogXaml_BindsOnlyTextsThatInitializeFills(string xamlFile, Type stringsType)
        {
            Localizer.SetLanguage("ENU");
            // Both listed types need a parameterless constructor and an Initialize that takes the
            // product name alone; GetMethod by name alone would throw if Initialize were
            // overloaded.
            object strings = Activator.CreateInstance(stringsType);
            stringsType.GetMethod("Initialize").Invoke(strings, new object[] { Product });
            // The XAML file is read from the test's output folder, so the build must copy it
            // there.
            XDocument xaml = XDocument.Load(Path.Combine(AppContext.BaseDirectory, xamlFile));
            // Collects the property name from every attribute whose value starts with a
            // LocalizedStrings binding; for {Binding LocalizedStrings.Title, RelativeSource=...}
            // the \w+ group stops at the comma and yields Title.
            var paths = xaml.Descendants().Attributes()
                .Select(a => Regex.Match(a.Value, @"^\{Binding LocalizedStrings\.(\w+)"))
                .Where(m => m.Success)
                .Select(m => m.Groups[1].Value)
                .ToList();

            // Without this check, a file with no matching bindings would pass the loop below
            // without testing anything.
            Assert.NotEmpty(paths);
            foreach (string path in paths)
            {
                PropertyInfo property = stringsType.GetProperty(path);
                Assert.True(property != null, $"{xamlFile} binds LocalizedStrings.{path}, which {stringsType.Name} does not have.");
                // An empty value means Initialize never filled a property that the dialog shows.
                Assert.NotEqual(string.Empty, property.GetValue(strings));
            }
            // A window has no parent, so only a Self binding reaches its own LocalizedStrings.
            Assert.Contains("RelativeSource Self", xaml.Root.Attribute("Title").Value);
        }
    }
}
