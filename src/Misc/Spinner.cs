using System.Drawing;
using System.Windows.Forms;

namespace BELRINIX.Misc {
    /// <summary>
    /// Small window shown while the head is moving; belrinixConnection shows it on "S" and hides
    /// it on "A".
    /// </summary>
    public class Spinner : Form {
        private Label movingLabel;
        private Timer spinTimer;
        private int dots;
        private Form focusedForm;

        public Spinner() {
            InitializeComponent();
        }

        /// <summary>
        /// Shown without taking the focus, so the arrow keys keep aiming the head.
        /// </summary>
        protected override bool ShowWithoutActivation {
            get { return true; }
        }

        /// <summary>
        /// Mono gives a shown window the focus all the same: the control that had it, such as
        /// the Aim window's, gets it back.
        /// </summary>
        protected override void SetVisibleCore(bool value) {
            if (value) {
                foreach (Form form in Application.OpenForms) {
                    if (form != this && form.ContainsFocus) {
                        focusedForm = form;
                    }
                }
            }
            base.SetVisibleCore(value);
        }

        protected override void OnGotFocus(System.EventArgs e) {
            base.OnGotFocus(e);
            if (focusedForm != null && focusedForm.Visible) {
                BeginInvoke((MethodInvoker)delegate { (focusedForm.ActiveControl ?? focusedForm).Focus(); });
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.movingLabel = new System.Windows.Forms.Label();
            this.spinTimer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // movingLabel
            // 
            this.movingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.movingLabel.Name = "movingLabel";
            this.movingLabel.Text = "Moving";
            this.movingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // spinTimer
            // 
            this.spinTimer.Interval = 300;
            this.spinTimer.Tick += new System.EventHandler(this.spinTimer_Tick);
            // 
            // Spinner
            // 
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(220, 70);
            this.Controls.Add(this.movingLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Spinner";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BELRINIX";
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.Spinner_VisibleChanged);
            this.ResumeLayout(false);
        }

        #endregion

        private void Spinner_VisibleChanged(object sender, System.EventArgs e) {
            spinTimer.Enabled = Visible;
        }

        private void spinTimer_Tick(object sender, System.EventArgs e) {
            dots = (dots + 1) % 4;
            movingLabel.Text = "Moving" + new string('.', dots);
        }
    }
}
