/*
 * Holds the emulator and startup settings in public fields and edits them through a dialog. Load
 * copies the fields into the controls, and each control's handler writes its value straight back
 * to its field, so the fields follow the controls while the dialog is open. OK only sets
 * DialogResult.
 */
using System;
using System.Windows.Forms;

namespace HP25LP
{
    public partial class Preferences : Form
    {
        public byte InitRAMValue;
        public bool ToolTips;
        public bool ShowInstructionCount = false;
        public bool FullWindow = false;
        public bool AutoConnect = false;
        public bool AutoRun = false;
        public bool ShowCode = false;
        public bool ShowRegsRunning = false;

        public Preferences()
        {
            InitializeComponent();
        }

        private void Preferences_Load(object sender, EventArgs e)
        {
            // Formats as lowercase hex without leading zeros, so 10 shows as "a". Setting each
            // Checked below raises CheckedChanged, which writes the same value back into its
            // field.
            textBoxInitValue.Text = Convert.ToString(InitRAMValue,16);
            checkBoxToolTips.Checked = ToolTips;
            checkBoxInstructionCount.Checked = ShowInstructionCount;
            checkBoxFullWindow.Checked = FullWindow;
            checkBoxAutoConnect.Checked = AutoConnect;
            checkBoxAutoRun.Checked = AutoRun;
            checkBoxShowCode.Checked = ShowCode;
            checkBoxShowRegs.Checked = ShowRegsRunning;
        }

        private void textBoxInitValue_Leave(object sender, EventArgs e)
        {
            try
            {
                // Parses hex, so "ff" gives 255. Text that is not hex or exceeds a byte, such as
                // "100", throws, and the empty catch keeps the previous value.
                InitRAMValue = Convert.ToByte(textBoxInitValue.Text,16);
            }
            catch { }
        }

        private void checkBoxInstructionCount_CheckedChanged(object sender, EventArgs e)
        {
            ShowInstructionCount = ((CheckBox)sender).Checked;
        }

        private void checkBoxToolTips_CheckedChanged(object sender, EventArgs e)
        {
            ToolTips = ((CheckBox)sender).Checked;
        }

        private void checkBoxFullWindow_CheckedChanged(object sender, EventArgs e)
        {
            FullWindow = ((CheckBox)sender).Checked;
        }

        private void checkBoxAutoConnect_CheckedChanged(object sender, EventArgs e)
        {
            AutoConnect = ((CheckBox)sender).Checked;
        }

        private void checkBoxAutoRun_CheckedChanged(object sender, EventArgs e)
        {
            AutoRun = ((CheckBox)sender).Checked;
        }

        private void checkBoxShowCode_CheckedChanged(object sender, EventArgs e)
        {
            ShowCode = ((CheckBox)sender).Checked;
        }

        private void checkBoxShowRegs_CheckedChanged(object sender, EventArgs e)
        {
            ShowRegsRunning = ((CheckBox)sender).Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
