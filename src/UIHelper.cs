using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;

namespace UserAccountsUI
{
    /// <summary>
    /// Layout helpers and message builders shared by the account dialogs.
    /// </summary>
    internal class UIHelper
    {
        private static readonly string[] _lineSeparators = new[] { "\r\n", "\n" };
        // Adjusts “Padding” on two buttons so that, if there is room, both fit on the same row.
        // Assumes that both buttons have Margin==0 and that the last one is at the right end
        // of its row.. 
        public static void ResizeButtonPaddingToFitOnSameRow(
            ref Button firstButton, ref Button secondButton)
        {
            // The parent <Grid> hosts both buttons. We measure against its ActualWidth.
            if (!(secondButton.Parent is Grid panel))
                return;

            // Ensure layout measurements are current
            panel.UpdateLayout();

            // Measure both buttons at their natural size (includes Padding).
            secondButton.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            firstButton.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            double secondWidth = secondButton.DesiredSize.Width;
            double firstWidth = firstButton.DesiredSize.Width;
            // Only the first button's right margin counts as the gap. Other margins are assumed to
            // be zero.
            double gap = firstButton.Margin.Right;              // only defined between the two

            // If the panel is not yet laid out, ActualWidth will be 0 until the window is rendered.
            // Don't attempt to resize in that case; we'll do it on Loaded.
            double rowAvailable = panel.ActualWidth;
            // A panel that has not been laid out reports 0 or NaN. In that case no padding is
            // changed.
            if (double.IsNaN(rowAvailable) || rowAvailable <= 0)
                return;

            double spaceForBoth = rowAvailable - gap;
            if (spaceForBoth <= 0)
                return;

            // The buttons do not fit at their natural widths, so the side padding is recomputed
            // from an even half of the row.
            if (secondWidth + firstWidth > spaceForBoth)
            {
                // Still too wide even with default paddings – shrink paddings to the minimum (about 8 width on left and right), and then divide equally.
                var SecondOriginalPadding = secondButton.Padding;
                var FirstOriginalPadding = firstButton.Padding;

    
                // This is the content width without horizontal padding, so the new padding can be
                // worked out from scratch.
                double secondContentWidth = secondWidth - SecondOriginalPadding.Left - SecondOriginalPadding.Right;
                double firstContentWidth = firstWidth - FirstOriginalPadding.Left - FirstOriginalPadding.Right;

                // Each button gets an equal share, minus the separator gap.
                double evenShare = spaceForBoth/ 2;
                // Example: with spaceForBoth 290, evenShare is 145. Content of 100 gives
                // (145-100)/2 = 22.5 per side. Content of 140 would give 2.5, which is raised to
                // the 4-DIP minimum.
                double newSecondSide = Math.Max(Dpix.FromDip(4), (evenShare- secondContentWidth) / 2);
                double newFirstSide = Math.Max(Dpix.FromDip(4), (evenShare - firstContentWidth) / 2);

                // Enforce a minimum clickable side padding (e.g., 4 px each side).
                secondButton.Padding = new Thickness(newSecondSide, SecondOriginalPadding.Top, newSecondSide, SecondOriginalPadding.Bottom);
                firstButton.Padding = new Thickness(newFirstSide, FirstOriginalPadding.Top, newFirstSide, FirstOriginalPadding.Bottom);
            }
            else
            {
                // Good news — both buttons still fit on the same row!
                // Now expand each button’s padding (up to a hard cap of 64 px per side)
                // Padding will consume all of the extra width, leaving both buttons equal.
                double widerButtonWidth = Math.Max(secondWidth, firstWidth);

                //   after we give each button *64 px max* padding, will total width
                //   still be below the *row’s* rightmost edge?
                Thickness originalSecondPadding = secondButton.Padding;
                Thickness originalFirstPadding = firstButton.Padding;

                // The narrower button gets half the width difference added on each side, so both
                // come out equally wide. Example: widths 120 and 100 add 10 per side to the
                // narrower one.
                double evenCompensationSecond = widerButtonWidth - secondWidth;
                double evenCompensationFirst = widerButtonWidth - firstWidth;

                // apply padding with even-padding of both buttons
                if (evenCompensationSecond > 0)
                {
                    double halfComp = evenCompensationSecond / 2;
                    secondButton.Padding = new Thickness(originalSecondPadding.Left + halfComp, originalSecondPadding.Top, originalSecondPadding.Right + halfComp, originalSecondPadding.Bottom);
                }
                if (evenCompensationFirst > 0)
                {
                    double halfComp = evenCompensationFirst / 2;
                    firstButton.Padding = new Thickness(originalFirstPadding.Left + halfComp, originalFirstPadding.Top, originalFirstPadding.Right + halfComp, originalFirstPadding.Bottom);
                }
                // The buttons are measured again so the following checks use the widths after
                // equalizing.
                secondButton.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                firstButton.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                double LargeButtonWidthWithPadding = Math.Max(secondButton.DesiredSize.Width, firstButton.DesiredSize.Width);

                // Skip padding widening if the buttons will not fit on the same line, and undo the
                // equalizing so they stay at their natural widths, which do fit.
                if (LargeButtonWidthWithPadding * 2 + gap >= rowAvailable - Dpix.FromDip(0.5))
                {
                    secondButton.Padding = originalSecondPadding;
                    firstButton.Padding = originalFirstPadding;
                    return;
                }

                // Calculate available horizontal space for extra padding, covering both buttons and the gap between them
                double availableSpace = spaceForBoth - (LargeButtonWidthWithPadding * 2);
                // Example: row 300, gap 10, both buttons 120. That leaves 290 - 240 = 50 spare.
                if (availableSpace <= 0)
                    return;
                
                // Distribute available space equally across both buttons and their two sides. The result is applied to the left and right padding of each button.
                double hOffset = availableSpace / 2 / 2;
                // 50 spare is split over two buttons and two sides each, giving 12.5 per side.
                // Each side is capped at 64 DIP.
                AddExtraPadding(secondButton, hOffset);
                AddExtraPadding(firstButton, hOffset);
            }
            return;

            void AddExtraPadding(Button b, double addSide)
            {
                Thickness p = b.Padding;
                double newLeft = Math.Min(p.Left + addSide, Dpix.FromDip(64));
                double newRight = Math.Min(p.Right + addSide, Dpix.FromDip(64));

                b.Padding = new Thickness(newLeft, p.Top, newRight, p.Bottom);
            }
        }

        // Build a localized message where a token (e.g., "{link}") becomes a clickable hyperlink.
        // newlines are preserved as LineBreaks.
        public static void BuildMessageInlines(
            TextBlock target,
            string message,
            string linkToken,
            Uri linkUri,
            RequestNavigateEventHandler navigateHandler = null,
            bool caseInsensitive = true)
        {
            if (target == null) return;

            // Reset existing content
            target.Inlines.Clear();

            // Guard nulls
            if (message == null) message = string.Empty;
            if (linkToken == null) linkToken = string.Empty;

            var comparison = caseInsensitive ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            // An empty token is never searched for, since it would match at index 0. The message
            // is then rendered as plain text.
            int idx = linkToken.Length == 0 ? -1 : message.IndexOf(linkToken, comparison);

            // No placeholder found: add plain text (with newlines converted to LineBreaks)
            if (idx < 0)
            {
                AddWithLineBreaks(target, message);
                return;
            }

            // Text before the placeholder
            string before = message.Substring(0, idx);
            // Text after the placeholder
            string after = message.Substring(idx + linkToken.Length);

            // Add leading text
            AddWithLineBreaks(target, before);

            // Create and add hyperlink
            var link = new Hyperlink(new Run(linkToken)) { NavigateUri = linkUri };
            if (navigateHandler != null)
                link.RequestNavigate += navigateHandler;

            // The link shows the token itself as its text. Only the first occurrence is linked,
            // and later copies stay plain.
            target.Inlines.Add(link);

            // Add trailing text
            AddWithLineBreaks(target, after);
        }

        /// <summary>
        /// Each token is linked only at its first match. Links are placed in the order they appear
        /// in the message, not in list order.
        /// </summary>
        public static void BuildMessageInlines(
            TextBlock target,
            string message,
            IEnumerable<(string Token, Uri Uri)> links,
            RequestNavigateEventHandler navigateHandler = null,
            bool caseInsensitive = true)
        {
            if (target == null) return;

            // Reset existing content
            target.Inlines.Clear();

            // Guard nulls
            if (message == null) message = string.Empty;

            var comparison = caseInsensitive ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            // Find positions of all known links
            var ordered = links?
                .Select(l => (l.Token, l.Uri, Idx: message.IndexOf(l.Token ?? string.Empty, comparison)))
                .Where(x => x.Idx >= 0)
                .OrderBy(x => x.Idx)
                .ToList() ?? new List<(string Token, Uri Uri, int Idx)>();

            // A null list, or no tokens found, renders the whole message as plain text.
            if (ordered.Count == 0)
            {
                AddWithLineBreaks(target, message);
                return;
            }

            int cursor = 0;
            // Tokens that overlap an earlier link get a start index behind the cursor. In that
            // case no gap text is emitted for them.
            foreach (var (Token, Uri, Idx) in ordered)
            {
                if (Idx > cursor)
                {
                    string gap = message.Substring(cursor, Idx - cursor);
                    AddWithLineBreaks(target, gap);
                }

                var link = new Hyperlink(new Run(Token)) { NavigateUri = Uri };
                if (navigateHandler != null)
                    link.RequestNavigate += navigateHandler;
                target.Inlines.Add(link);

                cursor = Math.Max(cursor, Idx + Token.Length);
            }

            // Trailing text
            if (cursor < message.Length)
                AddWithLineBreaks(target, message.Substring(cursor));
        }

        // Splits on \r\n or \n and appends LineBreaks between them.
        private static void AddWithLineBreaks(TextBlock target, string text)
        {
            // "\r\n" comes before "\n" so a CRLF pair yields one break, not a break plus a stray
            // "\r".
            string[] parts = text.Split(_lineSeparators, StringSplitOptions.None);

            for (int i = 0; i < parts.Length; i++)
            {
                // Empty segments add no Run. Adjacent newlines still each produce a LineBreak.
                if (parts[i].Length > 0)
                    target.Inlines.Add(new Run(parts[i]));

                if (i < parts.Length - 1)
                    target.Inlines.Add(new LineBreak());
            }
        }

    }
}
