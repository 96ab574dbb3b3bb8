namespace HP25LP
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonCode = new System.Windows.Forms.Button();
            this.buttonRun = new System.Windows.Forms.Button();
            this.buttonPreferences = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerRun = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(12, 12);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(75, 23);
            this.buttonLoad.TabIndex = 0;
            this.buttonLoad.Text = "Load...";
            this.toolTip1.SetToolTip(this.buttonLoad, "Load an Intel HEX file into the ROM");
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonCode
            // 
            this.buttonCode.Location = new System.Drawing.Point(93, 12);
            this.buttonCode.Name = "buttonCode";
            this.buttonCode.Size = new System.Drawing.Size(75, 23);
            this.buttonCode.TabIndex = 1;
            this.buttonCode.Text = "Code";
            this.toolTip1.SetToolTip(this.buttonCode, "Show the code window");
            this.buttonCode.UseVisualStyleBackColor = true;
            this.buttonCode.Click += new System.EventHandler(this.buttonCode_Click);
            // 
            // buttonRun
            // 
            this.buttonRun.Location = new System.Drawing.Point(174, 12);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(75, 23);
            this.buttonRun.TabIndex = 2;
            this.buttonRun.Text = "Run";
            this.toolTip1.SetToolTip(this.buttonRun, "Run or stop the program in the ROM");
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // buttonPreferences
            // 
            this.buttonPreferences.Location = new System.Drawing.Point(255, 12);
            this.buttonPreferences.Name = "buttonPreferences";
            this.buttonPreferences.Size = new System.Drawing.Size(75, 23);
            this.buttonPreferences.TabIndex = 3;
            this.buttonPreferences.Text = "Preferences...";
            this.toolTip1.SetToolTip(this.buttonPreferences, "Change the preferences");
            this.buttonPreferences.UseVisualStyleBackColor = true;
            this.buttonPreferences.Click += new System.EventHandler(this.buttonPreferences_Click);
            // 
            // timerRun
            // 
            this.timerRun.Interval = 100;
            this.timerRun.Tick += new System.EventHandler(this.timerRun_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 47);
            this.Controls.Add(this.buttonPreferences);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this.buttonCode);
            this.Controls.Add(this.buttonLoad);
            this.Name = "MainForm";
            this.Text = "HP25LP";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonCode;
        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.Button buttonPreferences;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerRun;
    }
}
