/*
 * Code-behind for a sign-out confirmation dialog: each of its three buttons stores a
 * SignOutConfirmationAction in UserAction and closes the window. The constructor builds the
 * localized strings before creating the components, then sets the width from the localized text.
 */
using System.Windows;
using System.ComponentModel;
using UserAccountsUI.Localization;
using Interop;

namespace UserAccountsUI
{
    public partial class SignOutConfirmationDialog : CustomWindow
    {
        public SignOutConfirmationAction UserAction { get; private set; }

        public SignOutConfirmationDialogLocalizedStrings LocalizedStrings { get; set; } = new SignOutConfirmationDialogLocalizedStrings();

        public SignOutConfirmationDialog(string productName, string productLanguageTLA)
        {
            InitializeLocalization(productLanguageTLA);
            InitializeLocalizedStrings(productName);
            InitializeComponent();
            UpdateComponents();
            // Throws if the localized width cannot be parsed as a number in the current culture.
            Width = double.Parse(LocalizedStrings.DialogWidth);
            Closing += OnClosing;
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Runs on Loaded because the resize helper returns without changing anything while its
            // parent grid has no width. It adjusts the padding of the keep-signed-in and sign-out
            // buttons so that, where there is room, they share one row.
            UIHelper.ResizeButtonPaddingToFitOnSameRow(ref _keepMeSignedInButton, ref _signOutButton);
        }

        private void KeepMeSignedIn_Click(object sender, RoutedEventArgs e)
        {
            UserAction = Interop.SignOutConfirmationAction.KeepMeSignedIn;
            Close();
        }

        private void SignOut_Click(object sender, RoutedEventArgs e)
        {
            UserAction = Interop.SignOutConfirmationAction.SignOut;
            Close();
        }

        private void SignOutAndExit_Click(object sender, RoutedEventArgs e)
        {
            UserAction = Interop.SignOutConfirmationAction.SignOutAndExit;
            Close();
        }

        private void OnClosing(object? sender, CancelEventArgs e)
        {
            if (UserAction == Interop.SignOutConfirmationAction.NoAction)
            {
                UserAction = Interop.SignOutConfirmationAction.NoAction;
            }
        }

        private void InitializeLocalizedStrings(string productName)
        {
            LocalizedStrings.Initialize(productName);
        }
    }
}
