namespace BELRINIX.Settings
{
    using BELRINIX.Misc;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Settings specific for the graph. Is shown in BELRINIX option panel.
    /// </summary>
    public class GraphSetting : OptionsPanel
    {
        #region Variables

        private IContainer components;

        /// <summary>
        /// Container for the PPM en PPMM radio buttons.
        /// </summary>
        private BELRINIX.Controls.GroupBox scanGroup;

        /// <summary>
        /// Need to select this radio button for data to be shown in real time on the graph in PPM
        /// </summary>
        private BELRINIX.Controls.RadioButton PPM;

        /// <summary>
        /// Need to select this radio button for data to be shown in real time on the graph in PPMM
        /// </summary>
        private BELRINIX.Controls.RadioButton PPMM;

        #endregion Variables

        #region Constructors

        public GraphSetting()
        {
            InitializeComponent();
            // Restores the saved scan type by matching button text. If nothing matches, PPM stays
            // checked as set in the designer.
            foreach (Control RB in scanGroup.Controls)
            {
                if (RB.Text.Equals(Properties.MiscSet.Default.ScanType) && RB is RadioButton)
                {
                    ((RadioButton)RB).Checked = true;
                }
            }
        }

        #endregion Constructors

        #region Methods

        private void PPM_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both buttons share this handler, and CheckedChanged also fires on the button being
            // unchecked. Only the newly checked one writes its text to ScanType.
            if (((RadioButton)sender).Checked) {
                Properties.MiscSet.Default.ScanType = ((RadioButton)sender).Text;
            }
        }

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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.scanGroup = new BELRINIX.Controls.GroupBox();
            this.PPM = new BELRINIX.Controls.RadioButton();
            this.PPMM = new BELRINIX.Controls.RadioButton();
            this.scanGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // scanGroup
            // 
            this.scanGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.scanGroup.BorderColor = System.Drawing.Color.Black;
            this.scanGroup.CheckBox = false;
            this.scanGroup.CheckBoxChecked = false;
            this.scanGroup.Controls.Add(this.PPM);
            this.scanGroup.Controls.Add(this.PPMM);
            this.scanGroup.Location = new System.Drawing.Point(0, 0);
            this.scanGroup.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.scanGroup.Name = "scanGroup";
            this.scanGroup.Padding = new System.Windows.Forms.Padding(21, 17, 21, 17);
            this.scanGroup.Size = new System.Drawing.Size(256, 103);
            this.scanGroup.TabIndex = 14;
            this.scanGroup.TabStop = false;
            this.scanGroup.Text = "Scan type";
            // 
            // PPM
            // 
            this.PPM.Checked = true;
            this.PPM.Location = new System.Drawing.Point(21, 40);
            this.PPM.Margin = new System.Windows.Forms.Padding(21, 17, 21, 17);
            this.PPM.Name = "PPM";
            this.PPM.Size = new System.Drawing.Size(100, 35);
            this.PPM.TabIndex = 0;
            this.PPM.TabStop = true;
            this.PPM.Text = "PPM";
            this.PPM.UseVisualStyleBackColor = true;
            this.PPM.CheckedChanged += new System.EventHandler(this.PPM_CheckedChanged);
            // 
            // PPMM
            // 
            this.PPMM.Location = new System.Drawing.Point(124, 40);
            this.PPMM.Margin = new System.Windows.Forms.Padding(21, 17, 21, 17);
            this.PPMM.Name = "PPMM";
            this.PPMM.Size = new System.Drawing.Size(122, 35);
            this.PPMM.TabIndex = 1;
            this.PPMM.Text = "PPMM";
            this.PPMM.UseVisualStyleBackColor = true;
            this.PPMM.CheckedChanged += new System.EventHandler(this.PPM_CheckedChanged);
            // 
            // GraphSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.CategoryPath = "Graph";
            this.Controls.Add(this.scanGroup);
            this.DisplayName = "Graph";
            this.HeightChange = 110;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "GraphSetting";
            this.Size = new System.Drawing.Size(264, 110);
            this.WidthChange = 264;
            this.scanGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Designer generated code
        #endregion Methods
    }
}
