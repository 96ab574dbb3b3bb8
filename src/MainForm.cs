using System;
using System.Windows.Forms;
using HP25LP.Properties;

namespace HP25LP
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The ROM, one listing line and one execution count per address. The code window reads
        /// opcodebuf, programflow and ShowInstructionCount and calls SaveCode.
        /// </summary>
        public byte[] ROM = new byte[8192];
        public string[] opcodebuf;
        public int[] programflow;
        public bool ShowInstructionCount = false;
        public Processor CPU = new Processor();
        public opcodedisplay CodeWindow;

        public MainForm()
        {
            // Set first, so that the code window always finds the main window.
            Globals.App = this;
            InitializeComponent();
            ListROM();
            ApplyPreferences();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            if (Settings.Default.ShowCode)
                ShowCodeWindow();
            if (Settings.Default.AutoRun)
                buttonRun_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Loads an Intel HEX file into a new blank ROM and lists it. Returns IntelHex.Load's result.
        /// </summary>
        public int LoadHex(string FileName)
        {
            ROM = new byte[ROM.Length];
            // Start address 0, checksum tested, end record required.
            int result = new IntelHex().Load(FileName, ref ROM, 0, IntelHex.CHECKENDRECORD);
            ListROM();
            return result;
        }

        /// <summary>
        /// Makes one listing line per ROM byte, clears the counts and starts again at address 0.
        /// </summary>
        void ListROM()
        {
            opcodebuf = new string[ROM.Length];
            for (int address = 0; address < ROM.Length; address++)
                opcodebuf[address] = String.Format("{0:X4}:         {1:X2}   ", address, ROM[address]);
            programflow = new int[ROM.Length];
            CPU.PC = 0;
            if (opcodedisplay.Loaded)
            {
                CodeWindow.SetROMsize(ROM.Length);
                CodeWindow.ShowDisassembly(CPU.PC);
            }
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Intel HEX files (*.hex)|*.hex|All files (*.*)|*.*";
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;

            int result = LoadHex(dialog.FileName);
            if (result == 0)
                return;

            // 1 to 3 come alone; the others are flags that add up.
            string message = "";
            switch (result)
            {
                case IntelHex.NOFILE:
                    message = "The file is missing or cannot be read.\n";
                    break;
                case IntelHex.WRONGFORMAT:
                    message = "The file is not in Intel HEX format.\n";
                    break;
                case IntelHex.WRONGCHECKSUM:
                    message = "A record has a wrong checksum.\n";
                    break;
            }
            if ((result & IntelHex.WRONGADDR) != 0)
                message += "Data outside the ROM was skipped.\n";
            if ((result & IntelHex.NOSTARTRECORD) != 0)
                message += "The start record is missing.\n";
            if ((result & IntelHex.NOENDRECORD) != 0)
                message += "The end record is missing.\n";
            MessageBox.Show(this, message, "Load " + dialog.FileName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void buttonCode_Click(object sender, EventArgs e)
        {
            ShowCodeWindow();
        }

        /// <summary>
        /// Opens the code window, or brings back the one open, at the processor's PC.
        /// </summary>
        public void ShowCodeWindow()
        {
            if (!opcodedisplay.Loaded)
            {
                CodeWindow = new opcodedisplay();
                CodeWindow.Show();
            }
            if (CodeWindow.WindowState == FormWindowState.Minimized)
                CodeWindow.WindowState = FormWindowState.Normal;
            CodeWindow.Activate();
            CodeWindow.ShowDisassembly(CPU.PC);
        }

        /// <summary>
        /// Called when the code window closes.
        /// </summary>
        public void SaveCode()
        {
            if (!CodeWindow.SaveCode())
                MessageBox.Show(this, "The code could not be saved to " + CodeWindow.Title + ".", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            timerRun.Enabled = !timerRun.Enabled;
            buttonRun.Text = timerRun.Enabled ? "Stop" : "Run";
        }

        private void timerRun_Tick(object sender, EventArgs e)
        {
            programflow[CPU.PC]++;
            CPU.Step(ROM);
            if (opcodedisplay.Loaded)
                CodeWindow.ShowDisassembly(CPU.PC);
        }

        private void buttonPreferences_Click(object sender, EventArgs e)
        {
            using (Preferences prefs = new Preferences())
            {
                prefs.InitRAMValue = Settings.Default.InitRAMValue;
                prefs.ToolTips = Settings.Default.ToolTips;
                prefs.ShowInstructionCount = Settings.Default.ShowInstructionCount;
                prefs.FullWindow = Settings.Default.FullWindow;
                prefs.AutoConnect = Settings.Default.AutoConnect;
                prefs.AutoRun = Settings.Default.AutoRun;
                prefs.ShowCode = Settings.Default.ShowCode;
                prefs.ShowRegsRunning = Settings.Default.ShowRegsRunning;
                if (prefs.ShowDialog(this) == DialogResult.OK)
                    SavePreferences(prefs);
            }
        }

        /// <summary>
        /// Keeps the dialog's values in the user settings and applies them.
        /// </summary>
        public void SavePreferences(Preferences prefs)
        {
            Settings.Default.InitRAMValue = prefs.InitRAMValue;
            Settings.Default.ToolTips = prefs.ToolTips;
            Settings.Default.ShowInstructionCount = prefs.ShowInstructionCount;
            Settings.Default.FullWindow = prefs.FullWindow;
            Settings.Default.AutoConnect = prefs.AutoConnect;
            Settings.Default.AutoRun = prefs.AutoRun;
            Settings.Default.ShowCode = prefs.ShowCode;
            Settings.Default.ShowRegsRunning = prefs.ShowRegsRunning;
            Settings.Default.Save();
            ApplyPreferences();
        }

        /// <summary>
        /// Init RAM Value, Full Window, Auto Connect and Show register while running are only kept.
        /// </summary>
        void ApplyPreferences()
        {
            toolTip1.Active = Settings.Default.ToolTips;
            ShowInstructionCount = Settings.Default.ShowInstructionCount;
            if (opcodedisplay.Loaded)
                CodeWindow.ShowDisassembly(CodeWindow.FirstLine);
        }
    }
}
