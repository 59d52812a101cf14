namespace BELRINIX.Settings {
    partial class SettingMain {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingMain));
            this.pageList = new System.Windows.Forms.ListBox();
            this.pagePanel = new System.Windows.Forms.Panel();
            this.graphSetting = new BELRINIX.Settings.GraphSetting();
            this.projectsSettings = new BELRINIX.Settings.ProjectsSettings();
            this.refTable = new BELRINIX.Settings.RefTable();
            this.connectionSettings = new BELRINIX.Settings.ConnectionSettings();
            this.pagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageList
            // 
            this.pageList.DisplayMember = "DisplayName";
            this.pageList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pageList.FormattingEnabled = true;
            this.pageList.IntegralHeight = false;
            this.pageList.ItemHeight = 31;
            this.pageList.Location = new System.Drawing.Point(0, 0);
            this.pageList.Name = "pageList";
            this.pageList.Size = new System.Drawing.Size(180, 341);
            this.pageList.TabIndex = 0;
            this.pageList.SelectedIndexChanged += new System.EventHandler(this.pageList_SelectedIndexChanged);
            // 
            // pagePanel
            // 
            this.pagePanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pagePanel.Controls.Add(this.graphSetting);
            this.pagePanel.Controls.Add(this.projectsSettings);
            this.pagePanel.Controls.Add(this.refTable);
            this.pagePanel.Controls.Add(this.connectionSettings);
            this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePanel.Location = new System.Drawing.Point(180, 0);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new System.Drawing.Size(264, 341);
            this.pagePanel.TabIndex = 1;
            // 
            // graphSetting
            // 
            this.graphSetting.Name = "graphSetting";
            this.graphSetting.TabIndex = 0;
            this.graphSetting.Visible = false;
            // 
            // projectsSettings
            // 
            this.projectsSettings.Name = "projectsSettings";
            this.projectsSettings.TabIndex = 0;
            this.projectsSettings.Visible = false;
            // 
            // refTable
            // 
            this.refTable.Name = "refTable";
            this.refTable.TabIndex = 0;
            this.refTable.Visible = false;
            // 
            // connectionSettings
            // 
            this.connectionSettings.Name = "connectionSettings";
            this.connectionSettings.TabIndex = 0;
            this.connectionSettings.Visible = false;
            // 
            // SettingMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(444, 341);
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.pageList);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MaximizeBox = false;
            this.Name = "SettingMain";
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingMain_FormClosing);
            this.pagePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox pageList;
        private System.Windows.Forms.Panel pagePanel;
        private BELRINIX.Settings.GraphSetting graphSetting;
        private BELRINIX.Settings.ProjectsSettings projectsSettings;
        private BELRINIX.Settings.RefTable refTable;
        private BELRINIX.Settings.ConnectionSettings connectionSettings;
    }
}
