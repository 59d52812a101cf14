/*
 * Hosts a Coordinates control that is handed in after construction through the coord property,
 * sized to fit by AutoSize and GrowAndShrink; closing the window calls the control's shutdown
 * methods and, for a user close, keeps the window alive.
 */
namespace BELRINIX.Forms
{
    using BELRINIX.Misc;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class liveControl : Form
    {
        private IContainer components;
        private Coordinates coordinates;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(liveControl));
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.GradientInactiveCaption;
            base.ClientSize = new Size(690, 205);
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MinimizeBox = false;
            this.Name = "liveControl";
            this.Text = "Aim";
            base.FormClosing += new FormClosingEventHandler(this.liveControl_FormClosing);
            this.ResumeLayout(false);
        }

        public liveControl()
        {
            this.InitializeComponent();
            // The cursor is set after InitializeComponent, so it replaces any cursor the designer
            // setup left.
            this.Cursor = BELRINIXStatic.CreateCursor();
        }

        public Coordinates coord
        {
            get
            {
                return this.coordinates;
            }
            set
            {
                // Each assignment calls showAim(true) and setValues on the new control, then adds
                // it to Controls.
                this.coordinates = value;
                this.coordinates.showAim(true);
                this.coordinates.setValues();
                base.Controls.Add(this.coordinates);
            }
        }

        private void liveControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // turnOffLaser runs before the close reason is checked, and pauseCBoxControl after it,
            // whether or not the close is cancelled.
            coord.turnOffLaser();
            // A close by the user is cancelled and the window hidden, so this instance and its
            // coordinates can be shown again; any other close, such as the owner's, goes through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.coordinates.deleteOld();
                base.Hide();
                e.Cancel = true;
            }
            coord.pauseCBoxControl();
        }
    }
}
