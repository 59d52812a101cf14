namespace BELRINIX.Settings {
    partial class ConnectionSettings {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.gfGroup = new BELRINIX.Controls.GroupBox();
            this.gfPortLabel = new System.Windows.Forms.Label();
            this.gfPortTBox = new System.Windows.Forms.TextBox();
            this.gfConnectBtn = new BELRINIX.Controls.Button();
            this.belrinixGroup = new BELRINIX.Controls.GroupBox();
            this.belrinixPortLabel = new System.Windows.Forms.Label();
            this.belrinixPortTBox = new System.Windows.Forms.TextBox();
            this.belrinixConnectBtn = new BELRINIX.Controls.Button();
            this.dbGroup = new BELRINIX.Controls.GroupBox();
            this.dbTBox = new System.Windows.Forms.TextBox();
            this.dbConnectBtn = new BELRINIX.Controls.Button();
            this.logGroup = new BELRINIX.Controls.GroupBox();
            this.GVL = new BELRINIX.Controls.RadioButton();
            this.Both = new BELRINIX.Controls.RadioButton();
            this.gfGroup.SuspendLayout();
            this.belrinixGroup.SuspendLayout();
            this.dbGroup.SuspendLayout();
            this.logGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // gfGroup
            // 
            this.gfGroup.BorderColor = System.Drawing.Color.Black;
            this.gfGroup.BorderColor1 = System.Drawing.Color.Black;
            this.gfGroup.CheckBox = false;
            this.gfGroup.CheckBoxChecked = false;
            this.gfGroup.Controls.Add(this.gfConnectBtn);
            this.gfGroup.Controls.Add(this.gfPortTBox);
            this.gfGroup.Controls.Add(this.gfPortLabel);
            this.gfGroup.Location = new System.Drawing.Point(3, 3);
            this.gfGroup.Name = "gfGroup";
            this.gfGroup.Size = new System.Drawing.Size(514, 95);
            this.gfGroup.TabIndex = 0;
            this.gfGroup.TabStop = false;
            this.gfGroup.Text = "GasFinder";
            this.gfGroup.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // gfPortLabel
            // 
            this.gfPortLabel.AutoSize = true;
            this.gfPortLabel.Location = new System.Drawing.Point(6, 40);
            this.gfPortLabel.Name = "gfPortLabel";
            this.gfPortLabel.Size = new System.Drawing.Size(68, 31);
            this.gfPortLabel.TabIndex = 0;
            this.gfPortLabel.Text = "Port";
            // 
            // gfPortTBox
            // 
            this.gfPortTBox.Location = new System.Drawing.Point(98, 37);
            this.gfPortTBox.Name = "gfPortTBox";
            this.gfPortTBox.Size = new System.Drawing.Size(200, 38);
            this.gfPortTBox.TabIndex = 1;
            // 
            // gfConnectBtn
            // 
            this.gfConnectBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.gfConnectBtn.Location = new System.Drawing.Point(314, 34);
            this.gfConnectBtn.Name = "gfConnectBtn";
            this.gfConnectBtn.Size = new System.Drawing.Size(186, 43);
            this.gfConnectBtn.TabIndex = 2;
            this.gfConnectBtn.Text = "Connect";
            this.gfConnectBtn.UseVisualStyleBackColor = true;
            this.gfConnectBtn.Click += new System.EventHandler(this.gfConnectBtn_Click);
            // 
            // belrinixGroup
            // 
            this.belrinixGroup.BorderColor = System.Drawing.Color.Black;
            this.belrinixGroup.BorderColor1 = System.Drawing.Color.Black;
            this.belrinixGroup.CheckBox = false;
            this.belrinixGroup.CheckBoxChecked = false;
            this.belrinixGroup.Controls.Add(this.belrinixConnectBtn);
            this.belrinixGroup.Controls.Add(this.belrinixPortTBox);
            this.belrinixGroup.Controls.Add(this.belrinixPortLabel);
            this.belrinixGroup.Location = new System.Drawing.Point(3, 104);
            this.belrinixGroup.Name = "belrinixGroup";
            this.belrinixGroup.Size = new System.Drawing.Size(514, 95);
            this.belrinixGroup.TabIndex = 1;
            this.belrinixGroup.TabStop = false;
            this.belrinixGroup.Text = "BELRINIX";
            this.belrinixGroup.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // belrinixPortLabel
            // 
            this.belrinixPortLabel.AutoSize = true;
            this.belrinixPortLabel.Location = new System.Drawing.Point(6, 40);
            this.belrinixPortLabel.Name = "belrinixPortLabel";
            this.belrinixPortLabel.Size = new System.Drawing.Size(68, 31);
            this.belrinixPortLabel.TabIndex = 0;
            this.belrinixPortLabel.Text = "Port";
            // 
            // belrinixPortTBox
            // 
            this.belrinixPortTBox.Location = new System.Drawing.Point(98, 37);
            this.belrinixPortTBox.Name = "belrinixPortTBox";
            this.belrinixPortTBox.Size = new System.Drawing.Size(200, 38);
            this.belrinixPortTBox.TabIndex = 1;
            // 
            // belrinixConnectBtn
            // 
            this.belrinixConnectBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.belrinixConnectBtn.Location = new System.Drawing.Point(314, 34);
            this.belrinixConnectBtn.Name = "belrinixConnectBtn";
            this.belrinixConnectBtn.Size = new System.Drawing.Size(186, 43);
            this.belrinixConnectBtn.TabIndex = 2;
            this.belrinixConnectBtn.Text = "Connect";
            this.belrinixConnectBtn.UseVisualStyleBackColor = true;
            this.belrinixConnectBtn.Click += new System.EventHandler(this.belrinixConnectBtn_Click);
            // 
            // dbGroup
            // 
            this.dbGroup.BorderColor = System.Drawing.Color.Black;
            this.dbGroup.BorderColor1 = System.Drawing.Color.Black;
            this.dbGroup.CheckBox = false;
            this.dbGroup.CheckBoxChecked = false;
            this.dbGroup.Controls.Add(this.dbConnectBtn);
            this.dbGroup.Controls.Add(this.dbTBox);
            this.dbGroup.Location = new System.Drawing.Point(3, 205);
            this.dbGroup.Name = "dbGroup";
            this.dbGroup.Size = new System.Drawing.Size(514, 140);
            this.dbGroup.TabIndex = 2;
            this.dbGroup.TabStop = false;
            this.dbGroup.Text = "Database";
            this.dbGroup.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // dbTBox
            // 
            this.dbTBox.Location = new System.Drawing.Point(12, 37);
            this.dbTBox.Name = "dbTBox";
            this.dbTBox.Size = new System.Drawing.Size(488, 38);
            this.dbTBox.TabIndex = 0;
            // 
            // dbConnectBtn
            // 
            this.dbConnectBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.dbConnectBtn.Location = new System.Drawing.Point(314, 84);
            this.dbConnectBtn.Name = "dbConnectBtn";
            this.dbConnectBtn.Size = new System.Drawing.Size(186, 43);
            this.dbConnectBtn.TabIndex = 1;
            this.dbConnectBtn.Text = "Connect";
            this.dbConnectBtn.UseVisualStyleBackColor = true;
            this.dbConnectBtn.Click += new System.EventHandler(this.dbConnectBtn_Click);
            // 
            // logGroup
            // 
            this.logGroup.BorderColor = System.Drawing.Color.Black;
            this.logGroup.BorderColor1 = System.Drawing.Color.Black;
            this.logGroup.CheckBox = false;
            this.logGroup.CheckBoxChecked = false;
            this.logGroup.Controls.Add(this.GVL);
            this.logGroup.Controls.Add(this.Both);
            this.logGroup.Location = new System.Drawing.Point(3, 351);
            this.logGroup.Name = "logGroup";
            this.logGroup.Size = new System.Drawing.Size(514, 95);
            this.logGroup.TabIndex = 3;
            this.logGroup.TabStop = false;
            this.logGroup.Text = "Log type";
            this.logGroup.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // GVL
            // 
            this.GVL.Checked = true;
            this.GVL.Location = new System.Drawing.Point(21, 40);
            this.GVL.Name = "GVL";
            this.GVL.Size = new System.Drawing.Size(100, 35);
            this.GVL.TabIndex = 0;
            this.GVL.TabStop = true;
            this.GVL.Text = "GVL";
            this.GVL.UseVisualStyleBackColor = true;
            this.GVL.CheckedChanged += new System.EventHandler(this.GVL_CheckedChanged);
            // 
            // Both
            // 
            this.Both.Location = new System.Drawing.Point(124, 40);
            this.Both.Name = "Both";
            this.Both.Size = new System.Drawing.Size(122, 35);
            this.Both.TabIndex = 1;
            this.Both.Text = "Both";
            this.Both.UseVisualStyleBackColor = true;
            this.Both.CheckedChanged += new System.EventHandler(this.GVL_CheckedChanged);
            // 
            // ConnectionSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.CategoryPath = "Connection";
            this.Controls.Add(this.logGroup);
            this.Controls.Add(this.dbGroup);
            this.Controls.Add(this.belrinixGroup);
            this.Controls.Add(this.gfGroup);
            this.DisplayName = "Connection";
            this.HeightChange = 449;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ConnectionSettings";
            this.Size = new System.Drawing.Size(520, 449);
            this.WidthChange = 520;
            this.gfGroup.ResumeLayout(false);
            this.gfGroup.PerformLayout();
            this.belrinixGroup.ResumeLayout(false);
            this.belrinixGroup.PerformLayout();
            this.dbGroup.ResumeLayout(false);
            this.dbGroup.PerformLayout();
            this.logGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BELRINIX.Controls.GroupBox gfGroup;
        private System.Windows.Forms.Label gfPortLabel;
        private System.Windows.Forms.TextBox gfPortTBox;
        private BELRINIX.Controls.Button gfConnectBtn;
        private BELRINIX.Controls.GroupBox belrinixGroup;
        private System.Windows.Forms.Label belrinixPortLabel;
        private System.Windows.Forms.TextBox belrinixPortTBox;
        private BELRINIX.Controls.Button belrinixConnectBtn;
        private BELRINIX.Controls.GroupBox dbGroup;
        private System.Windows.Forms.TextBox dbTBox;
        private BELRINIX.Controls.Button dbConnectBtn;
        private BELRINIX.Controls.GroupBox logGroup;
        private BELRINIX.Controls.RadioButton GVL;
        private BELRINIX.Controls.RadioButton Both;
    }
}
