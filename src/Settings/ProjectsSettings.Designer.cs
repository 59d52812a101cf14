using BELRINIX.Controls;
namespace BELRINIX.Settings {
    partial class ProjectsSettings {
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
            this.label1 = new System.Windows.Forms.Label();
            this.projNameTBox = new System.Windows.Forms.TextBox();
            this.projLBox = new System.Windows.Forms.ListBox();
            this.groupBoxBorder1 = new BELRINIX.Controls.GroupBox();
            this.addProjBtn = new BELRINIX.Controls.Button();
            this.groupBoxBorder2 = new BELRINIX.Controls.GroupBox();
            this.groupBoxBorder1.SuspendLayout();
            this.groupBoxBorder2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 31);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // projNameTBox
            // 
            this.projNameTBox.Location = new System.Drawing.Point(98, 31);
            this.projNameTBox.Name = "projNameTBox";
            this.projNameTBox.Size = new System.Drawing.Size(143, 38);
            this.projNameTBox.TabIndex = 1;
            // 
            // projLBox
            // 
            this.projLBox.DisplayMember = "Name";
            this.projLBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projLBox.FormattingEnabled = true;
            this.projLBox.ItemHeight = 31;
            this.projLBox.Location = new System.Drawing.Point(3, 34);
            this.projLBox.Name = "projLBox";
            this.projLBox.Size = new System.Drawing.Size(252, 159);
            this.projLBox.TabIndex = 0;
            this.projLBox.SelectedIndexChanged += new System.EventHandler(this.projLBox_SelectedIndexChanged);
            this.projLBox.Enter += new System.EventHandler(this.Enter);
            this.projLBox.Leave += new System.EventHandler(this.Leave);
            // 
            // groupBoxBorder1
            // 
            this.groupBoxBorder1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxBorder1.BorderColor = System.Drawing.Color.Black;
            this.groupBoxBorder1.BorderColor1 = System.Drawing.Color.Black;
            this.groupBoxBorder1.CheckBox = false;
            this.groupBoxBorder1.CheckBoxChecked = false;
            this.groupBoxBorder1.Controls.Add(this.addProjBtn);
            this.groupBoxBorder1.Controls.Add(this.projNameTBox);
            this.groupBoxBorder1.Controls.Add(this.label1);
            this.groupBoxBorder1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxBorder1.Name = "groupBoxBorder1";
            this.groupBoxBorder1.Size = new System.Drawing.Size(258, 133);
            this.groupBoxBorder1.TabIndex = 3;
            this.groupBoxBorder1.TabStop = false;
            this.groupBoxBorder1.Text = "New project";
            this.groupBoxBorder1.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // addProjBtn
            // 
            this.addProjBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.addProjBtn.Location = new System.Drawing.Point(12, 75);
            this.addProjBtn.Name = "addProjBtn";
            this.addProjBtn.Size = new System.Drawing.Size(229, 43);
            this.addProjBtn.TabIndex = 2;
            this.addProjBtn.Text = "Add project";
            this.addProjBtn.UseVisualStyleBackColor = true;
            this.addProjBtn.Click += new System.EventHandler(this.addProjBtn_Click);
            // 
            // groupBoxBorder2
            // 
            this.groupBoxBorder2.BorderColor = System.Drawing.Color.Black;
            this.groupBoxBorder2.BorderColor1 = System.Drawing.Color.Black;
            this.groupBoxBorder2.CheckBox = false;
            this.groupBoxBorder2.CheckBoxChecked = false;
            this.groupBoxBorder2.Controls.Add(this.projLBox);
            this.groupBoxBorder2.Location = new System.Drawing.Point(3, 142);
            this.groupBoxBorder2.Name = "groupBoxBorder2";
            this.groupBoxBorder2.Size = new System.Drawing.Size(258, 196);
            this.groupBoxBorder2.TabIndex = 4;
            this.groupBoxBorder2.TabStop = false;
            this.groupBoxBorder2.Text = "Projects";
            this.groupBoxBorder2.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // ProjectsSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.CategoryPath = "Project";
            this.Controls.Add(this.groupBoxBorder2);
            this.Controls.Add(this.groupBoxBorder1);
            this.DisplayName = "Project";
            this.HeightChange = 341;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(21, 17, 21, 17);
            this.Name = "ProjectsSettings";
            this.Size = new System.Drawing.Size(264, 341);
            this.WidthChange = 264;
            this.groupBoxBorder1.ResumeLayout(false);
            this.groupBoxBorder1.PerformLayout();
            this.groupBoxBorder2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox projNameTBox;
        private System.Windows.Forms.ListBox projLBox;
        private BELRINIX.Controls.GroupBox groupBoxBorder1;
        private BELRINIX.Controls.Button addProjBtn;
        private BELRINIX.Controls.GroupBox groupBoxBorder2;

    }
}
