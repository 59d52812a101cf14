namespace BELRINIX.Forms
{
    partial class PathSetup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathSetup));
            this.pathGroup = new BELRINIX.Controls.GroupBox();
            this.listGroup = new BELRINIX.Controls.GroupBox();
            this.nameLbl = new System.Windows.Forms.Label();
            this.nameNum = new System.Windows.Forms.NumericUpDown();
            this.dwellLbl = new System.Windows.Forms.Label();
            this.dwellNum = new System.Windows.Forms.NumericUpDown();
            this.refLbl = new System.Windows.Forms.Label();
            this.refCbo = new BELRINIX.Controls.ComboBox();
            this.distLbl = new System.Windows.Forms.Label();
            this.distNum = new System.Windows.Forms.NumericUpDown();
            this.panSlackLbl = new System.Windows.Forms.Label();
            this.panSlackNum = new System.Windows.Forms.NumericUpDown();
            this.tiltSlackLbl = new System.Windows.Forms.Label();
            this.tiltSlackNum = new System.Windows.Forms.NumericUpDown();
            this.autoAimCBox = new BELRINIX.Controls.CheckBox();
            this.searchTypeLbl = new System.Windows.Forms.Label();
            this.searchTypeCbo = new BELRINIX.Controls.ComboBox();
            this.searchDirLbl = new System.Windows.Forms.Label();
            this.searchDirCbo = new BELRINIX.Controls.ComboBox();
            this.addBtn = new BELRINIX.Controls.Button();
            this.pathLbl = new System.Windows.Forms.Label();
            this.pathCbo = new BELRINIX.Controls.ComboBox();
            this.removeBtn = new BELRINIX.Controls.Button();
            this.saveBtn = new BELRINIX.Controls.Button();
            this.loadBtn = new BELRINIX.Controls.Button();
            this.pathGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwellNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSlackNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tiltSlackNum)).BeginInit();
            this.listGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // pathGroup
            // 
            this.pathGroup.BorderColor = System.Drawing.Color.Black;
            this.pathGroup.CheckBox = false;
            this.pathGroup.CheckBoxChecked = false;
            this.pathGroup.Controls.Add(this.nameLbl);
            this.pathGroup.Controls.Add(this.nameNum);
            this.pathGroup.Controls.Add(this.dwellLbl);
            this.pathGroup.Controls.Add(this.dwellNum);
            this.pathGroup.Controls.Add(this.refLbl);
            this.pathGroup.Controls.Add(this.refCbo);
            this.pathGroup.Controls.Add(this.distLbl);
            this.pathGroup.Controls.Add(this.distNum);
            this.pathGroup.Controls.Add(this.panSlackLbl);
            this.pathGroup.Controls.Add(this.panSlackNum);
            this.pathGroup.Controls.Add(this.tiltSlackLbl);
            this.pathGroup.Controls.Add(this.tiltSlackNum);
            this.pathGroup.Controls.Add(this.autoAimCBox);
            this.pathGroup.Controls.Add(this.searchTypeLbl);
            this.pathGroup.Controls.Add(this.searchTypeCbo);
            this.pathGroup.Controls.Add(this.searchDirLbl);
            this.pathGroup.Controls.Add(this.searchDirCbo);
            this.pathGroup.Controls.Add(this.addBtn);
            this.pathGroup.Location = new System.Drawing.Point(6, 211);
            this.pathGroup.Name = "pathGroup";
            this.pathGroup.Size = new System.Drawing.Size(835, 340);
            this.pathGroup.TabIndex = 0;
            this.pathGroup.TabStop = false;
            this.pathGroup.Text = "New path";
            this.pathGroup.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // nameLbl
            // 
            this.nameLbl.AutoSize = true;
            this.nameLbl.Location = new System.Drawing.Point(15, 42);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(91, 31);
            this.nameLbl.TabIndex = 0;
            this.nameLbl.Text = "Channel";
            // 
            // nameNum
            // 
            this.nameNum.Location = new System.Drawing.Point(200, 40);
            this.nameNum.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nameNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nameNum.Name = "nameNum";
            this.nameNum.Size = new System.Drawing.Size(225, 38);
            this.nameNum.TabIndex = 1;
            this.nameNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dwellLbl
            // 
            this.dwellLbl.AutoSize = true;
            this.dwellLbl.Location = new System.Drawing.Point(440, 42);
            this.dwellLbl.Name = "dwellLbl";
            this.dwellLbl.Size = new System.Drawing.Size(182, 31);
            this.dwellLbl.TabIndex = 2;
            this.dwellLbl.Text = "Dwell time (s)";
            // 
            // dwellNum
            // 
            this.dwellNum.Location = new System.Drawing.Point(640, 40);
            this.dwellNum.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.dwellNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dwellNum.Name = "dwellNum";
            this.dwellNum.Size = new System.Drawing.Size(180, 38);
            this.dwellNum.TabIndex = 3;
            this.dwellNum.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // refLbl
            // 
            this.refLbl.AutoSize = true;
            this.refLbl.Location = new System.Drawing.Point(15, 90);
            this.refLbl.Name = "refLbl";
            this.refLbl.Size = new System.Drawing.Size(117, 31);
            this.refLbl.TabIndex = 4;
            this.refLbl.Text = "Reflector";
            // 
            // refCbo
            // 
            this.refCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.refCbo.FormattingEnabled = true;
            this.refCbo.Location = new System.Drawing.Point(200, 88);
            this.refCbo.Name = "refCbo";
            this.refCbo.Size = new System.Drawing.Size(225, 39);
            this.refCbo.TabIndex = 5;
            // 
            // distLbl
            // 
            this.distLbl.AutoSize = true;
            this.distLbl.Location = new System.Drawing.Point(440, 90);
            this.distLbl.Name = "distLbl";
            this.distLbl.Size = new System.Drawing.Size(156, 31);
            this.distLbl.TabIndex = 6;
            this.distLbl.Text = "Distance (m)";
            // 
            // distNum
            // 
            this.distNum.DecimalPlaces = 1;
            this.distNum.Location = new System.Drawing.Point(640, 88);
            this.distNum.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.distNum.Name = "distNum";
            this.distNum.Size = new System.Drawing.Size(180, 38);
            this.distNum.TabIndex = 7;
            this.distNum.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // panSlackLbl
            // 
            this.panSlackLbl.AutoSize = true;
            this.panSlackLbl.Location = new System.Drawing.Point(15, 138);
            this.panSlackLbl.Name = "panSlackLbl";
            this.panSlackLbl.Size = new System.Drawing.Size(117, 31);
            this.panSlackLbl.TabIndex = 8;
            this.panSlackLbl.Text = "Pan slack";
            // 
            // panSlackNum
            // 
            this.panSlackNum.Location = new System.Drawing.Point(200, 136);
            this.panSlackNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.panSlackNum.Name = "panSlackNum";
            this.panSlackNum.Size = new System.Drawing.Size(225, 38);
            this.panSlackNum.TabIndex = 9;
            // 
            // tiltSlackLbl
            // 
            this.tiltSlackLbl.AutoSize = true;
            this.tiltSlackLbl.Location = new System.Drawing.Point(440, 138);
            this.tiltSlackLbl.Name = "tiltSlackLbl";
            this.tiltSlackLbl.Size = new System.Drawing.Size(130, 31);
            this.tiltSlackLbl.TabIndex = 10;
            this.tiltSlackLbl.Text = "Tilt slack";
            // 
            // tiltSlackNum
            // 
            this.tiltSlackNum.Location = new System.Drawing.Point(640, 136);
            this.tiltSlackNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.tiltSlackNum.Name = "tiltSlackNum";
            this.tiltSlackNum.Size = new System.Drawing.Size(180, 38);
            this.tiltSlackNum.TabIndex = 11;
            // 
            // autoAimCBox
            // 
            this.autoAimCBox.AutoSize = true;
            this.autoAimCBox.Location = new System.Drawing.Point(19, 184);
            this.autoAimCBox.Name = "autoAimCBox";
            this.autoAimCBox.Normal = false;
            this.autoAimCBox.Size = new System.Drawing.Size(140, 35);
            this.autoAimCBox.TabIndex = 12;
            this.autoAimCBox.Text = "Auto aim";
            this.autoAimCBox.UseVisualStyleBackColor = true;
            // 
            // searchTypeLbl
            // 
            this.searchTypeLbl.AutoSize = true;
            this.searchTypeLbl.Location = new System.Drawing.Point(15, 234);
            this.searchTypeLbl.Name = "searchTypeLbl";
            this.searchTypeLbl.Size = new System.Drawing.Size(143, 31);
            this.searchTypeLbl.TabIndex = 13;
            this.searchTypeLbl.Text = "Search type";
            // 
            // searchTypeCbo
            // 
            this.searchTypeCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchTypeCbo.FormattingEnabled = true;
            this.searchTypeCbo.Location = new System.Drawing.Point(200, 232);
            this.searchTypeCbo.Name = "searchTypeCbo";
            this.searchTypeCbo.Size = new System.Drawing.Size(225, 39);
            this.searchTypeCbo.TabIndex = 14;
            // 
            // searchDirLbl
            // 
            this.searchDirLbl.AutoSize = true;
            this.searchDirLbl.Location = new System.Drawing.Point(440, 234);
            this.searchDirLbl.Name = "searchDirLbl";
            this.searchDirLbl.Size = new System.Drawing.Size(117, 31);
            this.searchDirLbl.TabIndex = 15;
            this.searchDirLbl.Text = "Direction";
            // 
            // searchDirCbo
            // 
            this.searchDirCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchDirCbo.FormattingEnabled = true;
            this.searchDirCbo.Location = new System.Drawing.Point(640, 232);
            this.searchDirCbo.Name = "searchDirCbo";
            this.searchDirCbo.Size = new System.Drawing.Size(180, 39);
            this.searchDirCbo.TabIndex = 16;
            // 
            // addBtn
            // 
            this.addBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.addBtn.Location = new System.Drawing.Point(640, 284);
            this.addBtn.Name = "addBtn";
            this.addBtn.Size = new System.Drawing.Size(180, 43);
            this.addBtn.TabIndex = 17;
            this.addBtn.Text = "Add path";
            this.addBtn.UseVisualStyleBackColor = true;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // listGroup
            // 
            this.listGroup.BorderColor = System.Drawing.Color.Black;
            this.listGroup.CheckBox = false;
            this.listGroup.CheckBoxChecked = false;
            this.listGroup.Controls.Add(this.pathLbl);
            this.listGroup.Controls.Add(this.pathCbo);
            this.listGroup.Controls.Add(this.removeBtn);
            this.listGroup.Controls.Add(this.saveBtn);
            this.listGroup.Controls.Add(this.loadBtn);
            this.listGroup.Location = new System.Drawing.Point(6, 557);
            this.listGroup.Name = "listGroup";
            this.listGroup.Size = new System.Drawing.Size(835, 97);
            this.listGroup.TabIndex = 1;
            this.listGroup.TabStop = false;
            this.listGroup.Text = "Paths";
            this.listGroup.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // pathLbl
            // 
            this.pathLbl.AutoSize = true;
            this.pathLbl.Location = new System.Drawing.Point(15, 42);
            this.pathLbl.Name = "pathLbl";
            this.pathLbl.Size = new System.Drawing.Size(52, 31);
            this.pathLbl.TabIndex = 0;
            this.pathLbl.Text = "Path";
            // 
            // pathCbo
            // 
            this.pathCbo.DisplayMember = "PathName";
            this.pathCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pathCbo.FormattingEnabled = true;
            this.pathCbo.Location = new System.Drawing.Point(200, 40);
            this.pathCbo.Name = "pathCbo";
            this.pathCbo.Size = new System.Drawing.Size(225, 39);
            this.pathCbo.TabIndex = 1;
            // 
            // removeBtn
            // 
            this.removeBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.removeBtn.Location = new System.Drawing.Point(440, 37);
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.Size = new System.Drawing.Size(120, 43);
            this.removeBtn.TabIndex = 2;
            this.removeBtn.Text = "Remove";
            this.removeBtn.UseVisualStyleBackColor = true;
            this.removeBtn.Click += new System.EventHandler(this.removeBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.saveBtn.Location = new System.Drawing.Point(575, 37);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(110, 43);
            this.saveBtn.TabIndex = 3;
            this.saveBtn.Text = "Save";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // loadBtn
            // 
            this.loadBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.loadBtn.Location = new System.Drawing.Point(700, 37);
            this.loadBtn.Name = "loadBtn";
            this.loadBtn.Size = new System.Drawing.Size(120, 43);
            this.loadBtn.TabIndex = 4;
            this.loadBtn.Text = "Load";
            this.loadBtn.UseVisualStyleBackColor = true;
            this.loadBtn.Click += new System.EventHandler(this.loadBtn_Click);            // 
            // PathSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(847, 660);
            this.Controls.Add(this.listGroup);
            this.Controls.Add(this.pathGroup);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MaximizeBox = false;
            this.Name = "PathSetup";
            this.Text = "Path setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PathSetup_FormClosing);
            this.pathGroup.ResumeLayout(false);
            this.pathGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwellNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSlackNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tiltSlackNum)).EndInit();
            this.listGroup.ResumeLayout(false);
            this.listGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BELRINIX.Controls.GroupBox pathGroup;
        private BELRINIX.Controls.GroupBox listGroup;
        private System.Windows.Forms.Label nameLbl;
        private System.Windows.Forms.NumericUpDown nameNum;
        private System.Windows.Forms.Label dwellLbl;
        private System.Windows.Forms.NumericUpDown dwellNum;
        private System.Windows.Forms.Label refLbl;
        private BELRINIX.Controls.ComboBox refCbo;
        private System.Windows.Forms.Label distLbl;
        private System.Windows.Forms.NumericUpDown distNum;
        private System.Windows.Forms.Label panSlackLbl;
        private System.Windows.Forms.NumericUpDown panSlackNum;
        private System.Windows.Forms.Label tiltSlackLbl;
        private System.Windows.Forms.NumericUpDown tiltSlackNum;
        private BELRINIX.Controls.CheckBox autoAimCBox;
        private System.Windows.Forms.Label searchTypeLbl;
        private BELRINIX.Controls.ComboBox searchTypeCbo;
        private System.Windows.Forms.Label searchDirLbl;
        private BELRINIX.Controls.ComboBox searchDirCbo;
        private BELRINIX.Controls.Button addBtn;
        private System.Windows.Forms.Label pathLbl;
        private BELRINIX.Controls.ComboBox pathCbo;
        private BELRINIX.Controls.Button removeBtn;
        private BELRINIX.Controls.Button saveBtn;
        private BELRINIX.Controls.Button loadBtn;
    }
}
