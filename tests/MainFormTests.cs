/*
 * Tests the main window together with the code window it opens, on a fresh MainForm for each test.
 * Keystrokes are simulated by invoking Control's protected event methods through reflection, so
 * only the handlers run and the text box inserts no characters itself. Dispose closes any open
 * code window onto a temp file and reloads the settings, because the code window's open state,
 * Globals.App and Settings.Default outlive a single test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HP25LP.Properties;
using Xunit;

namespace HP25LP.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own form with a freshly
        /// listed ROM.
        /// </summary>
        MainForm form = new MainForm();

        public void Dispose()
        {
            // Closing the code window saves its text to Title, so pointing Title at a temp file
            // keeps that save off any real file and sets Loaded back to false for the next test.
            if (opcodedisplay.Loaded)
            {
                form.CodeWindow.Title = Path.GetTempFileName();
                form.CodeWindow.Close();
            }
            form.Dispose();
            // Reload drops setting changes a test made without saving, such as ShowCode and
            // AutoRun in the startup test.
            Settings.Default.Reload();
        }

        static T Find<T>(Form owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Raises a control's protected event method, as a key on the keyboard would.
        /// </summary>
        static void Raise(Control control, string method, EventArgs e)
        {
            // OnKeyPress and OnKeyUp are protected on Control, so reflection is used to call them
            // from outside; they raise the events the code window handles.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Shows the main window and opens the code window from it at the processor's PC.
        /// </summary>
        TextBox OpenCodeWindow()
        {
            form.Show();
            form.ShowCodeWindow();
            return Find<TextBox>(form.CodeWindow, "textBoxDisassembly");
        }

        [Fact]
        public void StartAppliesTheSavedStartupPreferences()
        {
            // The fixture's form is disposed first, as the next constructor replaces Globals.App.
            form.Dispose();
            // Both settings must be set before the form exists, because MainForm_Load reads them
            // when Show raises Load.
            Settings.Default.ShowCode = true;
            Settings.Default.AutoRun = true;
            form = new MainForm();
            Assert.Same(form, Globals.App);
            form.Show();
            Assert.True(opcodedisplay.Loaded);
            // AutoRun goes through the Run click, which toggles the timer and relabels the button.
            Assert.Equal("Stop", Find<Button>(form, "buttonRun").Text);
            // A fresh ROM is all zero: the address in four hex digits, a colon, nine spaces, the
            // byte and three spaces.
            Assert.Equal("0000:         00   ", form.opcodebuf[0]);
        }

        [Fact]
        public void LoadListsTheHexFile()
        {
            // A nonzero count and PC beforehand show that loading clears both.
            form.programflow[3] = 7;
            form.CPU.PC = 3;
            string file = IntelHexTests.WriteHex(IntelHexTests.Record(0, 0x10, 0xAB, 0xCD), IntelHexTests.End);
            Assert.Equal(0, form.LoadHex(file));
            Assert.Equal(8192, form.opcodebuf.Length);
            Assert.Equal("000F:         00   ", form.opcodebuf[0x0F]);
            // The record at 0x10 fills 0x10 and 0x11, while 0x0F stays zero.
            Assert.Equal("0010:         AB   ", form.opcodebuf[0x10]);
            Assert.Equal("0011:         CD   ", form.opcodebuf[0x11]);
            Assert.Equal(0, form.programflow[3]);
            Assert.Equal(0, form.CPU.PC);
            // LoadHex always asks for an end record, so a file without one returns NOENDRECORD.
            Assert.Equal(IntelHex.NOENDRECORD, form.LoadHex(IntelHexTests.WriteHex(IntelHexTests.Record(0, 0, 1))));
        }

        [Fact]
        public void CodeWindowHighlightsTheCurrentStep()
        {
            form.CPU.PC = 0x20;
            TextBox box = OpenCodeWindow();
            // The display starts ten rows above the PC, at 0x16 here, and the PC's row is
            // selected.
            Assert.Equal(form.opcodebuf[0x20], box.Lines[10]);
            Assert.Equal(form.opcodebuf[0x20], box.SelectedText);
            VScrollBar bar = Find<VScrollBar>(form.CodeWindow, "vScrollBar1");
            Assert.InRange(bar.Right, box.Width, form.CodeWindow.ClientSize.Width);
        }

        [Fact]
        public void CodeWindowShowsTheCounts()
        {
            form.CPU.PC = 0x20;
            form.programflow[0x20] = 5;
            form.programflow[0x21] = 12345;
            form.ShowInstructionCount = true;
            string[] lines = OpenCodeWindow().Lines;
            // A zero count leaves the column blank.
            Assert.Equal("001F:         00   ", lines[9]);
            // Counts are right-aligned to end one space before the byte, so 5 takes the place of
            // the last label space.
            Assert.Equal("0020:       5 00   ", lines[10]);
            // Counts above 9999 show as >9999, ending in the same column.
            Assert.Equal("0021:  >9999  00   ", lines[11]);
        }

        [Fact]
        public void EditedCodeIsKeptAndSavedOnClose()
        {
            form.CPU.PC = 0x20;
            TextBox box = OpenCodeWindow();
            // row is the text offset of the PC's row, so row + n addresses column n of that row.
            int row = box.Text.IndexOf(form.opcodebuf[0x20]);

            // A label column is overwritten in place.
            box.SelectionStart = row + 7;
            // Raising OnKeyPress inserts nothing, so the L that appears later shows the handler
            // writes it over column 7 itself, keeping the row's length.
            Raise(box, "OnKeyPress", new KeyPressEventArgs('L'));
            // Address, byte and Enter are refused.
            foreach (int column in new[] { 2, 15, 20 })
            {
                // Columns 2 and 15 fall in the address and the byte; column 20 is past the row's
                // visible end.
                KeyPressEventArgs key = new KeyPressEventArgs(column == 20 ? '\r' : 'X');
                box.SelectionStart = row + column;
                Raise(box, "OnKeyPress", key);
                Assert.True(key.Handled);
            }
            // Comment text is left to the text box to insert.
            KeyPressEventArgs comment = new KeyPressEventArgs('c');
            box.SelectionStart = row + 19;
            Raise(box, "OnKeyPress", comment);
            // Not handled means the text box would insert it; as the raised event inserts nothing,
            // the c never reaches opcodebuf.
            Assert.False(comment.Handled);
            // KeyUp copies the edited row back into opcodebuf.
            Raise(box, "OnKeyUp", new KeyEventArgs(Keys.L));
            Assert.Equal("0020:  L      00   ", form.opcodebuf[0x20]);

            string file = Path.GetTempFileName();
            form.CodeWindow.Title = file;
            // Closing saves every listing line to Title and marks the window unloaded.
            form.CodeWindow.Close();
            Assert.False(opcodedisplay.Loaded);
            Assert.Equal(form.opcodebuf, File.ReadAllLines(file));
        }

        [Fact]
        public void EditingKeepsTheColumnsInPlace()
        {
            form.CPU.PC = 0x20;
            TextBox box = OpenCodeWindow();
            int row = box.Text.IndexOf(form.opcodebuf[0x20]);
            // Backspace in the label column would pull the byte column left.
            KeyPressEventArgs key = new KeyPressEventArgs('\b');
            box.SelectionStart = row + 7;
            Raise(box, "OnKeyPress", key);
            Assert.True(key.Handled);

            // With counts shown the label columns are read-only, and a row cut short is left alone.
            form.ShowInstructionCount = true;
            // Redrawing brings in the count column before it is tested.
            form.CodeWindow.ShowDisassembly(0x20);
            key = new KeyPressEventArgs('Z');
            // Column 8 now falls in the count column.
            box.SelectionStart = row + 8;
            Raise(box, "OnKeyPress", key);
            Assert.True(key.Handled);
            // Text is set directly, so no KeyPress handler can refuse the removal; only KeyUp sees
            // it.
            box.Text = box.Text.Remove(row + 15, 1);
            Raise(box, "OnKeyUp", new KeyEventArgs(Keys.Delete));
            Assert.Equal("0020:         00   ", form.opcodebuf[0x20]);
        }

        [Fact]
        public void RunCountsEachStepUntilStopped()
        {
            TextBox box = OpenCodeWindow();
            Button run = Find<Button>(form, "buttonRun");
            // PerformClick starts the 100 ms timer, and DoEvents pumps its ticks until the PC
            // reaches 3, with a ten-second limit so a stalled timer fails instead of hanging.
            run.PerformClick();
            Assert.Equal("Stop", run.Text);
            DateTime end = DateTime.Now.AddSeconds(10);
            while (form.CPU.PC < 3 && DateTime.Now < end)
                Application.DoEvents();
            run.PerformClick();
            Assert.Equal("Run", run.Text);
            int pc = form.CPU.PC;
            Assert.True(pc >= 3);
            // Each tick counts the address before stepping, and each step moves to the next
            // address, so addresses 0 to pc - 1 ran once each and the counts total pc.
            Assert.Equal(Enumerable.Repeat(1, pc), form.programflow.Take(pc));
            Assert.Equal(pc, form.programflow.Sum());
            // The code window's selection follows the PC after each tick.
            Assert.Equal(form.opcodebuf[pc], box.SelectedText);
        }

        [Fact]
        public void PreferencesAreSavedAndApplied()
        {
            Preferences prefs = new Preferences();
            prefs.InitRAMValue = 0x5A;
            prefs.ToolTips = false;
            prefs.ShowInstructionCount = true;
            prefs.ShowRegsRunning = true;
            try
            {
                // SavePreferences stores and saves the settings, then applies ShowInstructionCount
                // to the form.
                form.SavePreferences(prefs);
                Assert.True(form.ShowInstructionCount);
                // Reload re-reads the stored values, showing they were saved and not only held in
                // memory.
                Settings.Default.Reload();
                Assert.Equal(0x5A, Settings.Default.InitRAMValue);
                Assert.False(Settings.Default.ToolTips);
                Assert.True(Settings.Default.ShowInstructionCount);
                Assert.True(Settings.Default.ShowRegsRunning);
                // The dialog's untouched ShowCode is saved as false.
                Assert.False(Settings.Default.ShowCode);
            }
            finally
            {
                // Reset puts the stored settings back to their defaults so later tests start from
                // them.
                Settings.Default.Reset();
            }
        }
    }
}
