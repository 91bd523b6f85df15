/*
 * Code-behind for a dialog that offers to add an hour, exit, or contact support; it records the
 * choice in UserAction and closes. A dispatcher timer started in the constructor closes the dialog
 * with NoAction after two minutes if nothing is chosen. The timer is stopped on every path that
 * closes the window, including the Closing handler.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using UserAccountsUI.Localization;
using Interop;

namespace UserAccountsUI
{
   public partial class SignInExtendedTimeDialog : CustomWindow
    {
        public SignInExtendedTimeAction UserAction { get; private set; }
        private readonly DispatcherTimer _autoCloseTimer = new DispatcherTimer();
        private static readonly TimeSpan AutoCloseInterval = TimeSpan.FromMinutes(2);

        public SignInExtendedTimeDialogLocalizedStrings LocalizedStrings { get; set; } = new SignInExtendedTimeDialogLocalizedStrings();

        public SignInExtendedTimeDialog(string productName, string productLanguageTLA)
        {
            // The strings are built only after InitializeLocalization has received the language
            // code, and before InitializeComponent creates the components.
            InitializeLocalization(productLanguageTLA);
            InitializeLocalizedStrings(productName);
            InitializeComponent();
            UpdateComponents();
            // double.Parse uses the current culture and throws if the localized width is not a
            // number.
            Width = double.Parse(LocalizedStrings.DialogWidth);
            Closing += OnClosing;
            Loaded += OnLoaded;

            _autoCloseTimer.Interval = AutoCloseInterval;
            _autoCloseTimer.Tick += OnAutoCloseTimerTick;
            // The two-minute countdown starts at construction, not when the window first appears.
            _autoCloseTimer.Start();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The handler unsubscribes itself, so the window is forced to the foreground only on
            // the first Loaded.
            Loaded -= OnLoaded;
            IntPtr handle = new WindowInteropHelper(this).Handle;
            NativeMethods.ForceWindowToForeground(handle);
        }

        private void OnAddHourClick(object sender, RoutedEventArgs e)
        {
            _autoCloseTimer.Stop();
            UserAction = SignInExtendedTimeAction.AddHour;
            Close();
        }

        private void OnExitClick(object sender, RoutedEventArgs e)
        {
            _autoCloseTimer.Stop();
            UserAction = SignInExtendedTimeAction.Exit;
            Close();
        }
        private void OnContactSupportClick(object sender, RoutedEventArgs e)
        {
            _autoCloseTimer.Stop();
            UserAction = SignInExtendedTimeAction.ContactSupport;
            Close();
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            _autoCloseTimer.Stop();
            if (UserAction == Interop.SignInExtendedTimeAction.NoAction)
            {
                UserAction = Interop.SignInExtendedTimeAction.NoAction;
            }
        }

        private void InitializeLocalizedStrings(string productName)
        {
            LocalizedStrings.Initialize(productName);
        }

        private void OnAutoCloseTimerTick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from firing again; NoAction marks a dialog that
            // closed without a choice.
            _autoCloseTimer.Stop();
            UserAction = SignInExtendedTimeAction.NoAction;
            Close();
        }
    }
}
