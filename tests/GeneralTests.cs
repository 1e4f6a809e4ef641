/*
 * Unit tests for shared helpers: hex and binary text, culture-invariant number text, newline and
 * file-name conversion, rounding, a time-windowed RMS, and several WinForms controls and dialogs.
 * Each test calls a helper directly and compares the result with hand-worked values. Control tests
 * create real windows and show them. Where a behaviour has no public handle, they read private
 * fields or invoke private methods by reflection. The one test that changes the thread culture
 * puts it back in a finally block, so later tests see the original.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using PWLib;
using PWLib.Forms;
using PWLib.Maths;
using PWLib.UserControls;
using Xunit;

namespace AlraDex.Tests
{
    public class GeneralStringTests
    {
        [Fact]
        public void HexParsingAcceptsSpacedAndUnspacedBytesAndRejectsBadText()
        {
            // Spaced and unspaced forms parse the same way, two hex digits per byte, with lower
            // case accepted: "3b04a0" splits into 3b, 04 and a0.
            Assert.Equal(new byte[] { 0x3B, 0x04, 0x20 }, StringUtil.HexStringToBytes("3B 04 20"));
            Assert.Equal(new byte[] { 0x3B, 0x04, 0xA0 }, StringUtil.HexStringToBytes("3b04a0"));
            // Empty text yields an empty array, not an exception.
            Assert.Empty(StringUtil.HexStringToBytes(""));
            // An odd digit count fails both alone and after a complete byte. Non-hex letters and a
            // leading sign also fail, so each of these inputs must throw FormatException.
            Assert.Throws<FormatException>(() => StringUtil.HexStringToBytes("1"));
            Assert.Throws<FormatException>(() => StringUtil.HexStringToBytes("01 2"));
            Assert.Throws<FormatException>(() => StringUtil.HexStringToBytes("zz"));
            Assert.Throws<FormatException>(() => StringUtil.HexStringToBytes("-1"));
            // ToHexString produces the spaced form: upper case, two digits per byte, single spaces
            // between bytes.
            Assert.Equal("3B 04 20", StringUtil.ToHexString(new System.Collections.Generic.List<byte> { 0x3B, 0x04, 0x20 }));
        }

        [Fact]
        public void StrictDoublesUseTheInvariantCultureWhateverTheUserCulture()
        {
            // CurrentCulture is per thread and is switched to German, where the comma is the
            // decimal separator. A parse that consulted the user culture would then accept "1,5"
            // and fail the test.
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                double value;
                // This checks that a sign and an exponent are allowed: -1.5 × 10² = -150.
                Assert.True(StringUtil.TryParseDoubleStrict("-1.5e2", out value));
                Assert.Equal(-150.0, value);
                // A comma is rejected outright rather than read as a decimal or group separator.
                Assert.False(StringUtil.TryParseDoubleStrict("1,5", out value));
                Assert.False(StringUtil.TryParseDoubleStrict("abc", out value));
                // Surrounding whitespace is tolerated, but the German-style "1.000,5" must throw
                // instead of being read partly.
                Assert.Equal(2.25, StringUtil.ParseDoubleStrict(" 2.25 "));
                Assert.Throws<FormatException>(() => StringUtil.ParseDoubleStrict("1.000,5"));
                // G5 keeps five significant digits, so 1234.5678 becomes 1234.6, printed with a
                // point even under de-DE.
                Assert.Equal("1234.6", StringUtil.FormatDoubleStrict(1234.5678, "G5"));
            }
            finally
            {
                // Restored in finally so that a failing assertion cannot leave later tests on the
                // German culture.
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void BinaryStringsAndBitsCountFromTheLeastSignificantBit()
        {
            // The arguments are value, minimum digit count and group size. 3 padded to eight
            // digits is 00000011, grouped in fours from the right.
            Assert.Equal("0000 0011", StringUtil.ToBinaryString(3, 8, 4));
            // 0x101 needs nine digits, more than the minimum of eight, so nothing is cut off and
            // the extra top bit forms a short group on the left.
            Assert.Equal("1 0000 0001", StringUtil.ToBinaryString(0x101, 8, 4));
            // A minimum of zero prints only the significant digits, and zero itself still prints
            // one digit.
            Assert.Equal("101", StringUtil.ToBinaryString(5, 0, 4));
            Assert.Equal("0", StringUtil.ToBinaryString(0, 0, 4));
            // A group size of 0 turns grouping off: 5 padded to five digits is 00101 with no
            // spaces.
            Assert.Equal("00101", StringUtil.ToBinaryString(5, 5, 0));
            // Bit indexes count from the least significant bit. 0x10000 is 1 shifted left by 16,
            // so bit 16 is set and bit 17 is not. 0x3 has bits 0 and 1 set, while 0x1 has only bit
            // 0.
            Assert.True(BitfieldHelper.IsBitSet(16, 0x10000));
            Assert.False(BitfieldHelper.IsBitSet(17, 0x10000));
            Assert.True(BitfieldHelper.IsBitSet(0, 0x3));
            Assert.False(BitfieldHelper.IsBitSet(1, 0x1));
        }

        [Fact]
        public void EveryKindOfNewlineBecomesThePlatformOne()
        {
            string nl = Environment.NewLine;
            // The input mixes CRLF, a lone CR and a lone LF. Each must become one
            // Environment.NewLine, so CRLF counts as a single break, not two.
            Assert.Equal("a" + nl + "b" + nl + "c" + nl + "d", StringUtil.ConvertToPlatformNewlines("a\r\nb\rc\nd"));
        }

        [Fact]
        public void FileNamesLoseEveryCharacterAFileSystemRefuses()
        {
            // The slash, question mark and asterisk are each replaced by the given space, which
            // leaves two trailing spaces. The existing spaces and all other text are kept.
            Assert.Equal("Move 90 180 deg  ", PathUtil.CreateValidFilename("Move 90/180 deg?*", " "));
        }
    }

    public class GeneralMathTests
    {
        [Fact]
        public void RoundIntRoundsHalvesAwayFromZero()
        {
            // The result is an int, and 1777777.8 rounds up to 1777778 rather than being
            // truncated.
            Assert.Equal(1777778, MathUtil.RoundInt(1777777.8));
            // Midpoints go away from zero, so 2.5 gives 3 and -2.5 gives -3 rather than 2 and -2.
            // -2.4 is not a midpoint and goes to -2.
            Assert.Equal(3, MathUtil.RoundInt(2.5));
            Assert.Equal(-3, MathUtil.RoundInt(-2.5));
            Assert.Equal(-2, MathUtil.RoundInt(-2.4));
        }

        [Fact]
        public void RmsCoversOnlySamplesYoungerThanMaxAge()
        {
            var stats = new RollingStatsCalculator();
            // The window is 0.2 s, so the 300 ms sleep below is long enough for every earlier
            // sample to expire.
            stats.MaxAgeSeconds = 0.2;
            // With no samples the RMS is 0, not NaN.
            Assert.Equal(0.0, stats.Rms);
            stats.Add(3);
            stats.Add(-4);
            // sqrt((3² + (-4)²) / 2) = sqrt(25 / 2) = sqrt(12.5), compared to nine decimal places.
            Assert.Equal(Math.Sqrt(12.5), stats.Rms, 9);
            Thread.Sleep(300);
            stats.Add(2);
            // After the sleep, 3 and -4 are older than MaxAgeSeconds and no longer count. Only 2
            // remains, giving sqrt(2² / 1) = 2.
            Assert.Equal(2.0, stats.Rms, 9);
        }
    }

    public class GeneralControlTests
    {
        /// <summary>
        /// Reads a private instance field by name. An unknown name makes GetField return null, so
        /// the call fails with NullReferenceException.
        /// </summary>
        static T GetField<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void PromptOkClosesOnlyOnInputOfTheWantedType()
        {
            using (var dialog = new InputPromptDialog())
            {
                // FindInputError is private. It returns a message when the text fails the active
                // check and null when the text passes.
                MethodInfo findError = typeof(InputPromptDialog).GetMethod("FindInputError", BindingFlags.NonPublic | BindingFlags.Instance);
                // The dialog keeps its text boxes in an array, and the first one is the input
                // checked here.
                TextBox box = GetField<TextBox[]>(dialog, "_textBoxes")[0];

                dialog.ValidateInt = true;
                box.Text = "12x";
                // The message quotes the rejected text, and InputInt also throws for that text.
                Assert.Equal("'12x' is not a valid whole number.", findError.Invoke(dialog, null));
                Assert.Throws<FormatException>(() => dialog.InputInt);
                box.Text = "12";
                Assert.Null(findError.Invoke(dialog, null));
                Assert.Equal(12, dialog.InputInt);

                // Enabling ValidateDouble must replace the whole-number check, since "1.5" passes
                // below. "1,5" fails because the parse ignores the user culture.
                dialog.ValidateDouble = true;
                box.Text = "1,5";
                Assert.NotNull(findError.Invoke(dialog, null));
                box.Text = "1.5";
                Assert.Null(findError.Invoke(dialog, null));
                Assert.Equal(1.5, dialog.InputDouble);

                // With neither check active, any text passes.
                dialog.ValidateDouble = false;
                box.Text = "anything";
                Assert.Null(findError.Invoke(dialog, null));

                // The dialog must be shown for the accept button's PerformClick to run. With the
                // text accepted, the click sets DialogResult to OK.
                dialog.Show();
                ((Button)dialog.AcceptButton).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void PortSelectorRaisesChangeOnlyForTheUsersEdits()
        {
            using (var form = new Form())
            {
                var selector = new ucComPortSelector();
                form.Controls.Add(selector);
                form.Show();
                int changes = 0;
                // Counting SelectedPortChanged events lets the test tell changes made from code
                // apart from user edits.
                selector.SelectedPortChanged += (s, e) => changes++;

                // Setting the port from code must not raise the event.
                selector.SelectedPort = "COM7";
                Assert.Equal(0, changes);
                // Opening the list lists the ports again but keeps the port shown.
                var box = GetField<ComboBox>(selector, "_comboBox");
                // OnDropDown is protected, so invoking it by reflection stands in for opening the
                // list.
                typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                // The list is refilled with exactly the ports the system reports. The shown text
                // still stays COM7 even where no such port exists, and no change event fires.
                Assert.Equal(System.IO.Ports.SerialPort.GetPortNames().Length, box.Items.Count);
                Assert.Equal(0, changes);
                Assert.Equal("COM7", selector.SelectedPort);

                // What the user types (or picks) reaches the box's text directly.
                box.Text = "/tmp/ttyElmo0";
                // Writing the combo box's text stands in for a user edit and must raise the event
                // at least once. The path shows that any text is accepted, not only listed names.
                Assert.True(changes > 0);
                Assert.Equal("/tmp/ttyElmo0", selector.SelectedPort);
            }
        }

        [Fact]
        public void SharedWindowHidesOnUserCloseAndShowsAgain()
        {
            // ElmoSetAbsoluteEncoderForm is a SingleInstanceForm whose designer sets DoubleValue
            // before Maximum; the Elmo tester creates it once and shows it on every menu click.
            var form = new ElmoSetAbsoluteEncoderForm(null);
            try
            {
                form.Show();
                // Close on this shared window hides it instead of disposing it, so the same
                // instance can be shown again.
                form.Close();
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);
                form.Show();
                Assert.True(form.Visible);

                // A close caused by application exit must not be cancelled. HideUnlessShuttingDown
                // leaves Cancel false and does not hide the form, so shutdown can go ahead.
                var exiting = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                GuiUtil.HideUnlessShuttingDown(form, exiting);
                Assert.False(exiting.Cancel);
                Assert.True(form.Visible);
            }
            finally
            {
                // Dispose is called explicitly because a user close never disposes this window.
                form.Dispose();
            }
        }

        [Fact]
        public void DoubleUpDownIntValueRoundsHalvesUp()
        {
            var upDown = new ucDoubleUpDown { DecimalPlaces = 2 };
            upDown.DoubleValue = 2.5;
            // IntValue rounds the double value: 2.5 is a midpoint and goes up to 3, while 2.49
            // goes down to 2.
            Assert.Equal(3, upDown.IntValue);
            upDown.DoubleValue = 2.49;
            Assert.Equal(2, upDown.IntValue);
        }

        [Fact]
        public void MenuButtonClickOpensItsMenuBelowIt()
        {
            using (var form = new Form())
            using (var menu = new ContextMenuStrip())
            {
                menu.Items.Add("Position vs time");
                // The button shows whatever ContextMenuStrip is assigned to Menu.
                var button = new PWLibForms.Controls.ucMenuButton { Menu = menu, Text = "New graph" };
                form.Controls.Add(button);
                form.Show();
                button.PerformClick();
                Assert.True(menu.Visible);
                // The menu's top must lie at or below the button's bottom edge in screen
                // coordinates, with one pixel of slack. For example, a button at screen Y 100 with
                // height 23 needs the menu at Y 122 or lower.
                Assert.True(menu.Top >= button.PointToScreen(System.Drawing.Point.Empty).Y + button.Height - 1);
                menu.Close();
            }
        }
    }
}
