using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELRINIX.StatusWindow {
    partial class StatusForm {
        private IContainer components = null;
        private StatusWindowParent statusWindowParent;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusForm));
            this.statusWindowParent = new StatusWindowParent();
            this.SuspendLayout();
            // 
            // statusWindowParent
            // 
            this.statusWindowParent.AutoSize = true;
            this.statusWindowParent.BackColor = SystemColors.GradientInactiveCaption;
            this.statusWindowParent.Dock = DockStyle.Fill;
            this.statusWindowParent.Location = new Point(0, 0);
            this.statusWindowParent.Margin = new Padding(8, 7, 8, 7);
            this.statusWindowParent.Name = "statusWindowParent";
            this.statusWindowParent.Size = new Size(794, 537);
            this.statusWindowParent.TabIndex = 0;
            // 
            // StatusForm
            // 
            this.AutoScaleDimensions = new SizeF(16F, 31F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(794, 537);
            this.Controls.Add(this.statusWindowParent);
            this.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(8, 7, 8, 7);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(810, 575);
            this.MinimumSize = new Size(810, 575);
            this.Name = "StatusForm";
            this.Text = "Status";
            this.FormClosing += new FormClosingEventHandler(this.StatusForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
