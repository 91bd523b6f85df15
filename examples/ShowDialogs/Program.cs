using System;
using UserAccountsUI;

namespace ShowDialogs
{
    /// <summary>
    /// Shows both account dialogs in turn, as a host program would, and writes each choice.
    /// Usage: ShowDialogs [productName] [languageTLA]
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string productName = args.Length > 0 ? args[0] : "Draviza";
            string languageTLA = args.Length > 1 ? args[1] : "ENU";

            var signInExtendedTimeDialog = new SignInExtendedTimeDialog(productName, languageTLA);
            signInExtendedTimeDialog.ShowDialog();
            Console.WriteLine($"SignInExtendedTimeDialog: {signInExtendedTimeDialog.UserAction}");

            var signOutConfirmationDialog = new SignOutConfirmationDialog(productName, languageTLA);
            signOutConfirmationDialog.ShowDialog();
            Console.WriteLine($"SignOutConfirmationDialog: {signOutConfirmationDialog.UserAction}");
        }
    }
}
