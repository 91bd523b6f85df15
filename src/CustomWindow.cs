using System.Globalization;
using System.Linq;
using System.Windows;

namespace UserAccountsUI
{
    /// <summary>
    /// The base of the account dialogs. It sets the localizer's language and lays the window out
    /// in that language's reading direction.
    /// </summary>
    public class CustomWindow : Window
    {
        private CultureInfo _culture;

        /// <summary>
        /// The TLA is a three-letter Windows language name such as ENU, DEU or ARA. A name that no
        /// culture has keeps the invariant culture, which reads left to right.
        /// </summary>
        protected void InitializeLocalization(string productLanguageTLA)
        {
            LocalizerDotNetAPI.Localizer.SetLanguage(productLanguageTLA);
            _culture = CultureInfo.GetCultures(CultureTypes.AllCultures)
                .FirstOrDefault(c => c.ThreeLetterWindowsLanguageName == productLanguageTLA) ?? CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// This runs after InitializeComponent, since the XAML's FlowDirection binding would replace
        /// a value set before it.
        /// </summary>
        protected void UpdateComponents()
        {
            FlowDirection = _culture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }
    }
}
