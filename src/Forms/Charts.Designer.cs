namespace BELRINIX.Forms
{
    partial class Charts
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Label pathLabel;
        private BELRINIX.Controls.ComboBox pathCbo;
        private BELRINIX.Controls.GroupBox dataGroup;

        /// <summary>
        /// Shows the path's current session (data set 0).
        /// </summary>
        private BELRINIX.Controls.RadioButton sessionRBtn;

        /// <summary>
        /// Shows the path's whole history (data set 1), with a break between sessions.
        /// </summary>
        private BELRINIX.Controls.RadioButton historyRBtn;

        private ZedGraph.ZedGraphControl zedGraph;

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
            this.topPanel = new System.Windows.Forms.Panel();
            this.pathLabel = new System.Windows.Forms.Label();
            this.pathCbo = new BELRINIX.Controls.ComboBox();
            this.dataGroup = new BELRINIX.Controls.GroupBox();
            this.sessionRBtn = new BELRINIX.Controls.RadioButton();
            this.historyRBtn = new BELRINIX.Controls.RadioButton();
            this.zedGraph = new ZedGraph.ZedGraphControl();
            this.topPanel.SuspendLayout();
            this.dataGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.pathLabel);
            this.topPanel.Controls.Add(this.pathCbo);
            this.topPanel.Controls.Add(this.dataGroup);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1000, 92);
            this.topPanel.TabIndex = 0;
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(11, 29);
            this.pathLabel.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(66, 31);
            this.pathLabel.TabIndex = 0;
            this.pathLabel.Text = "Path";
            // 
            // pathCbo
            // 
            this.pathCbo.DisplayMember = "PathName";
            this.pathCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pathCbo.FormattingEnabled = true;
            this.pathCbo.Location = new System.Drawing.Point(93, 26);
            this.pathCbo.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.pathCbo.Name = "pathCbo";
            this.pathCbo.Size = new System.Drawing.Size(200, 39);
            this.pathCbo.TabIndex = 1;
            this.pathCbo.SelectedIndexChanged += new System.EventHandler(this.pathCbo_SelectedIndexChanged);
            // 
            // dataGroup
            // 
            this.dataGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataGroup.BorderColor = System.Drawing.Color.Black;
            this.dataGroup.CheckBox = false;
            this.dataGroup.CheckBoxChecked = false;
            this.dataGroup.Controls.Add(this.sessionRBtn);
            this.dataGroup.Controls.Add(this.historyRBtn);
            this.dataGroup.Location = new System.Drawing.Point(317, 0);
            this.dataGroup.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.dataGroup.Name = "dataGroup";
            this.dataGroup.Padding = new System.Windows.Forms.Padding(21, 17, 21, 17);
            this.dataGroup.Size = new System.Drawing.Size(380, 85);
            this.dataGroup.TabIndex = 2;
            this.dataGroup.TabStop = false;
            this.dataGroup.Text = "Data";
            // 
            // sessionRBtn
            // 
            this.sessionRBtn.Checked = true;
            this.sessionRBtn.Location = new System.Drawing.Point(21, 40);
            this.sessionRBtn.Margin = new System.Windows.Forms.Padding(21, 17, 21, 17);
            this.sessionRBtn.Name = "sessionRBtn";
            this.sessionRBtn.Size = new System.Drawing.Size(160, 35);
            this.sessionRBtn.TabIndex = 0;
            this.sessionRBtn.TabStop = true;
            this.sessionRBtn.Text = "Session";
            this.sessionRBtn.UseVisualStyleBackColor = true;
            this.sessionRBtn.CheckedChanged += new System.EventHandler(this.dataRBtn_CheckedChanged);
            // 
            // historyRBtn
            // 
            this.historyRBtn.Location = new System.Drawing.Point(195, 40);
            this.historyRBtn.Margin = new System.Windows.Forms.Padding(21, 17, 21, 17);
            this.historyRBtn.Name = "historyRBtn";
            this.historyRBtn.Size = new System.Drawing.Size(160, 35);
            this.historyRBtn.TabIndex = 1;
            this.historyRBtn.Text = "History";
            this.historyRBtn.UseVisualStyleBackColor = true;
            this.historyRBtn.CheckedChanged += new System.EventHandler(this.dataRBtn_CheckedChanged);
            // 
            // zedGraph
            // 
            this.zedGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraph.Location = new System.Drawing.Point(0, 92);
            this.zedGraph.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.zedGraph.Name = "zedGraph";
            this.zedGraph.ScrollGrace = 0D;
            this.zedGraph.ScrollMaxX = 0D;
            this.zedGraph.ScrollMaxY = 0D;
            this.zedGraph.ScrollMaxY2 = 0D;
            this.zedGraph.ScrollMinX = 0D;
            this.zedGraph.ScrollMinY = 0D;
            this.zedGraph.ScrollMinY2 = 0D;
            this.zedGraph.Size = new System.Drawing.Size(1000, 548);
            this.zedGraph.TabIndex = 1;
            // 
            // Charts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.zedGraph);
            this.Controls.Add(this.topPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.Name = "Charts";
            this.Text = "Charts";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Charts_FormClosing);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.dataGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
