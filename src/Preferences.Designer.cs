namespace HP25LP
{
    partial class Preferences
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components exists only when the designer adds non-control components. Child controls
            // are disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxInitValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxInstructionCount = new System.Windows.Forms.CheckBox();
            this.checkBoxShowRegs = new System.Windows.Forms.CheckBox();
            this.checkBoxToolTips = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.checkBoxFullWindow = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoConnect = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxShowCode = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoRun = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxInitValue
            // 
            this.textBoxInitValue.Location = new System.Drawing.Point(6, 19);
            this.textBoxInitValue.Name = "textBoxInitValue";
            this.textBoxInitValue.Size = new System.Drawing.Size(57, 20);
            this.textBoxInitValue.TabIndex = 2;
            this.textBoxInitValue.Leave += new System.EventHandler(this.textBoxInitValue_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(70, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Init RAM Value (hex)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxInstructionCount);
            this.groupBox1.Controls.Add(this.checkBoxShowRegs);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxInitValue);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 153);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Emulator";
            // 
            // checkBoxInstructionCount
            // 
            this.checkBoxInstructionCount.AutoSize = true;
            this.checkBoxInstructionCount.Location = new System.Drawing.Point(6, 69);
            this.checkBoxInstructionCount.Name = "checkBoxInstructionCount";
            this.checkBoxInstructionCount.Size = new System.Drawing.Size(136, 17);
            this.checkBoxInstructionCount.TabIndex = 10;
            this.checkBoxInstructionCount.Text = "Show Instruction Count";
            this.checkBoxInstructionCount.UseVisualStyleBackColor = true;
            this.checkBoxInstructionCount.CheckedChanged += new System.EventHandler(this.checkBoxInstructionCount_CheckedChanged);
            // 
            // checkBoxShowRegs
            // 
            this.checkBoxShowRegs.AutoSize = true;
            this.checkBoxShowRegs.Location = new System.Drawing.Point(6, 48);
            this.checkBoxShowRegs.Name = "checkBoxShowRegs";
            this.checkBoxShowRegs.Size = new System.Drawing.Size(155, 17);
            this.checkBoxShowRegs.TabIndex = 9;
            this.checkBoxShowRegs.Text = "Show register while running";
            this.checkBoxShowRegs.UseVisualStyleBackColor = true;
            this.checkBoxShowRegs.CheckedChanged += new System.EventHandler(this.checkBoxShowRegs_CheckedChanged);
            // 
            // checkBoxToolTips
            // 
            this.checkBoxToolTips.AutoSize = true;
            this.checkBoxToolTips.Location = new System.Drawing.Point(6, 19);
            this.checkBoxToolTips.Name = "checkBoxToolTips";
            this.checkBoxToolTips.Size = new System.Drawing.Size(94, 17);
            this.checkBoxToolTips.TabIndex = 5;
            this.checkBoxToolTips.Text = "ShowToolTips";
            this.checkBoxToolTips.UseVisualStyleBackColor = true;
            this.checkBoxToolTips.CheckedChanged += new System.EventHandler(this.checkBoxToolTips_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(18, 182);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // checkBoxFullWindow
            // 
            this.checkBoxFullWindow.AutoSize = true;
            this.checkBoxFullWindow.Location = new System.Drawing.Point(6, 43);
            this.checkBoxFullWindow.Name = "checkBoxFullWindow";
            this.checkBoxFullWindow.Size = new System.Drawing.Size(84, 17);
            this.checkBoxFullWindow.TabIndex = 9;
            this.checkBoxFullWindow.Text = "Full Window";
            this.checkBoxFullWindow.UseVisualStyleBackColor = true;
            this.checkBoxFullWindow.CheckedChanged += new System.EventHandler(this.checkBoxFullWindow_CheckedChanged);
            // 
            // checkBoxAutoConnect
            // 
            this.checkBoxAutoConnect.AutoSize = true;
            this.checkBoxAutoConnect.Location = new System.Drawing.Point(6, 67);
            this.checkBoxAutoConnect.Name = "checkBoxAutoConnect";
            this.checkBoxAutoConnect.Size = new System.Drawing.Size(91, 17);
            this.checkBoxAutoConnect.TabIndex = 10;
            this.checkBoxAutoConnect.Text = "Auto Connect";
            this.checkBoxAutoConnect.UseVisualStyleBackColor = true;
            this.checkBoxAutoConnect.CheckedChanged += new System.EventHandler(this.checkBoxAutoConnect_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxShowCode);
            this.groupBox2.Controls.Add(this.checkBoxAutoRun);
            this.groupBox2.Controls.Add(this.checkBoxToolTips);
            this.groupBox2.Controls.Add(this.checkBoxAutoConnect);
            this.groupBox2.Controls.Add(this.checkBoxFullWindow);
            this.groupBox2.Location = new System.Drawing.Point(243, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(123, 153);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Startup";
            // 
            // checkBoxShowCode
            // 
            this.checkBoxShowCode.AutoSize = true;
            this.checkBoxShowCode.Location = new System.Drawing.Point(6, 114);
            this.checkBoxShowCode.Name = "checkBoxShowCode";
            this.checkBoxShowCode.Size = new System.Drawing.Size(81, 17);
            this.checkBoxShowCode.TabIndex = 9;
            this.checkBoxShowCode.Text = "Show Code";
            this.checkBoxShowCode.UseVisualStyleBackColor = true;
            this.checkBoxShowCode.CheckedChanged += new System.EventHandler(this.checkBoxShowCode_CheckedChanged);
            // 
            // checkBoxAutoRun
            // 
            this.checkBoxAutoRun.AutoSize = true;
            this.checkBoxAutoRun.Location = new System.Drawing.Point(6, 91);
            this.checkBoxAutoRun.Name = "checkBoxAutoRun";
            this.checkBoxAutoRun.Size = new System.Drawing.Size(71, 17);
            this.checkBoxAutoRun.TabIndex = 11;
            this.checkBoxAutoRun.Text = "Auto Run";
            this.checkBoxAutoRun.UseVisualStyleBackColor = true;
            this.checkBoxAutoRun.CheckedChanged += new System.EventHandler(this.checkBoxAutoRun_CheckedChanged);
            // 
            // Preferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 220);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "Preferences";
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.Preferences_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Its text reaches InitRAMValue only when focus leaves the box, for example when OK is
        /// clicked.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxInitValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxToolTips;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxFullWindow;
        private System.Windows.Forms.CheckBox checkBoxAutoConnect;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxAutoRun;
        private System.Windows.Forms.CheckBox checkBoxShowCode;
        private System.Windows.Forms.CheckBox checkBoxShowRegs;
        private System.Windows.Forms.CheckBox checkBoxInstructionCount;
    }
}
