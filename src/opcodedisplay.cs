/*
 * Shows a scrollable window of rows from Globals.App.opcodebuf, with the row at a given index
 * selected as the eleventh row, and lets the code column be edited in place. ShowDisassembly
 * renders the rows and is driven by the scroll bar, by resizing and by outside callers. KeyPress
 * decides which keys may change the text, and KeyUp then copies the visible rows back into the
 * buffer. With instruction counts on, columns 7-12 show Globals.App.programflow instead of buffer
 * text.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace HP25LP
{
    public partial class opcodedisplay : Form
    {
        /// <summary>
        /// Static, so it is shared by all instances; any accepted keystroke sets it and a
        /// successful SaveCode clears it.
        /// </summary>
        public static bool CodeChanged = false;
        public static bool Loaded;
        /// <summary>
        /// Buffer index of the selected row; row i of the text box maps to index FirstLine - 10 +
        /// i, both in rendering and in KeyUp.
        /// </summary>
        public int FirstLine;
        public string Title = "Disassembly";
        /// <summary>
        /// Text offset of the start of the last edited row, not a row number.
        /// </summary>
        public int LineChanged;

        public opcodedisplay()
        {
            InitializeComponent();
            // A monospace font keeps character offsets aligned with the fixed columns that
            // KeyPress and KeyUp rely on.
            textBoxDisassembly.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, textBoxDisassembly.Font.Size);
        }

        private void opcodedisplay_Load(object sender, EventArgs e)
        {
            SetDesktopLocation(Globals.App.Left + Globals.App.Width, Globals.App.Top);
            vScrollBar1.Maximum = Globals.App.opcodebuf.Length;
            Loaded = true;
            // Mono scales the controls to the font after the first layout, so it is done again.
            opcodedisplay_SizeChanged(this, EventArgs.Empty);
        }

        private void opcodedisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            Loaded = false;
            Globals.App.SaveCode();
        }

        public void ShowDisassembly(int pc)
        {
            // do nothing on minimized or not loaded window
            if(this==null || Globals.App.opcodebuf.Length == 0 || WindowState == FormWindowState.Minimized) return;
            Text = Title;
            int i, j;

            FirstLine = pc;

            // Number of rows that fit: a 450-pixel box with a 13-pixel font gives 34 rows.
            int lines = textBoxDisassembly.Height / textBoxDisassembly.Font.Height;
            String[] line = new string[lines];

            // Starting ten rows early puts pc on row 10; with pc = 5 the first five rows are out
            // of range and left empty.
            j = FirstLine - 10;
            vScrollBar1.Value = FirstLine;
            int selectionstart = 0;

            for (i = 0; i < lines; i++)
            {
                // if out of ram bounds just display empty string
                if (j >= 0 && j < Globals.App.opcodebuf.Length)
                {
                    if (!Globals.App.ShowInstructionCount)
                    {
                        line[i] = Globals.App.opcodebuf[j];
                    }
                    else
                    {
                        if (Globals.App.programflow[j] == 0)
                            line[i] = "      ";
                        else
                        {
                            if (Globals.App.programflow[j] > 9999)
                                line[i] = ">9999 ";
                            else
                                line[i] = String.Format("{0,6:D}", Globals.App.programflow[j]);
                        }
                        // Keeps columns 0-6 and 13 onward and puts the six-character count in
                        // columns 7-12; {0,6:D} right-aligns, so 42 becomes four spaces followed
                        // by 42.
                        line[i] = Globals.App.opcodebuf[j].Substring(0, 7) + line[i] + Globals.App.opcodebuf[j].Substring(13);
                    }
                }
                else
                    line[i] = "";

                // This builds the offset of the eleventh row: each earlier row plus its line
                // break, the Environment.NewLine that the TextBox joins Lines with.
                if (i < 10)
                    selectionstart +=line[i].Length+Environment.NewLine.Length;

                j++;
            }
            textBoxDisassembly.Lines = line;
            // Row 10 is selected only when at least eleven rows fit.
            if (lines > 10)
                textBoxDisassembly.Select(selectionstart, line[10].Length);
            textBoxDisassembly.Focus();
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            VScrollBar vsb = (VScrollBar)sender;
            ShowDisassembly(vsb.Value);
        }

        public void SetROMsize(int Length)
        {
            vScrollBar1.Maximum = Length;
        }

        private void opcodedisplay_SizeChanged(object sender, EventArgs e)
        {
            // The box leaves a 30-pixel margin beside the scroll bar and 60 pixels for the frame,
            // and the scroll bar takes the box's top and height. Redrawing follows because the row
            // count depends on the height.
            textBoxDisassembly.Width = this.Width - vScrollBar1.Width - 30;
            textBoxDisassembly.Height = this.Height - 60;
            vScrollBar1.SetBounds(textBoxDisassembly.Width + 10, textBoxDisassembly.Location.Y, vScrollBar1.Width, textBoxDisassembly.Height);
            ShowDisassembly(FirstLine);
        }

        public bool SaveCode()
        {
            try
            {
                // Writes one line per buffer entry to a file whose path is Title; any exception
                // returns false and leaves CodeChanged as it was.
                System.IO.File.WriteAllLines(Title, Globals.App.opcodebuf);
                CodeChanged = false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void textBoxDisassembly_KeyUp(object sender, KeyEventArgs e)
        {
            int i, j;

            j = FirstLine - 10;
            for (i = 0; i < textBoxDisassembly.Lines.Length; i++)
            {
                // Rows of 14 characters or fewer and rows outside the buffer are skipped; without
                // counts, the whole row replaces the entry.
                if (j >= 0 && j < Globals.App.opcodebuf.Length && textBoxDisassembly.Lines[i].Length > 14)
                {
                    if (!Globals.App.ShowInstructionCount)
                    {
                        Globals.App.opcodebuf[j] = textBoxDisassembly.Lines[i];
                    }
                    else if (textBoxDisassembly.Lines[i].Length >= 19)
                    {
                        // With counts shown, the first 19 characters come from the buffer, so the
                        // count column never reaches the code. Rows shorter than that are not
                        // written back.
                        Globals.App.opcodebuf[j] = Globals.App.opcodebuf[j].Substring(0, 19) + textBoxDisassembly.Lines[i].Substring(19);
                    }
                }

                j++;
            }
        }

        private void textBoxDisassembly_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ofs, selofs;
            TextBox text = (TextBox)sender;
            ofs = text.SelectionStart;
            // Walks back from the caret to just after the previous newline; with the row starting
            // at offset 40 and the caret at 49, selofs becomes column 9.
            for(;ofs>0;ofs--)
            {
                if(text.Text[ofs-1]=='\n')
                    break;
            }
            selofs = text.SelectionStart - ofs;

            // Enter is refused so the row count keeps matching the buffer. Columns 0-6 and 14-18
            // are read-only, and so are columns 7-13 while the counts are shown. Columns 7-13 and
            // 19 take only printable keys, so Backspace there cannot erase the column before.
            if (e.KeyChar == '\r' || (selofs < 20 && (selofs < 7 || selofs >= 14 || Globals.App.ShowInstructionCount || e.KeyChar < ' ') && (selofs != 19 || e.KeyChar < ' ')))
            {
                e.Handled = true;
                return;
            }
            CodeChanged = true;
            LineChanged = ofs;
            // Typing in columns 7-13 overwrites instead of inserting, so each row keeps its length
            // and columns. The caret is put one past the typed character because replacing Text
            // resets it, and Handled stops the default insert.
            if (!Globals.App.ShowInstructionCount && selofs >= 7 && selofs < 14 && e.KeyChar >= ' ')
            {
                int selectionstart =  text.SelectionStart;
                StringBuilder newtext = new StringBuilder(text.Text);
                newtext[text.SelectionStart] = e.KeyChar;
                text.Text = newtext.ToString();
                text.SelectionStart = selectionstart + 1;
                e.Handled = true;
            }
        }

	}
}
