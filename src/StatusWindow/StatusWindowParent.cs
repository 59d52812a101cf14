/*
 * Builds a table with a Status text column and a Time column and binds it to a read-only grid that
 * selects one whole row at a time. On each selection change it refills the side list from the
 * current row's Status value, using one StatusCoder kept for the control's life. Replacing
 * ErrorInfo binds the grid to the new table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BELRINIX.StatusWindow {
    /// <summary>
    /// The table of status codes with their time, newest first, and the set bits of the chosen
    /// row's code.
    /// </summary>
    public class StatusWindowParent : UserControl {
        private DataTable errorInfo;
        private StatusCoder coder = new StatusCoder();
        private SplitContainer splitContainer;
        private DataGridView statusGrid;
        private System.Windows.Forms.ListBox bitsLBox;

        public StatusWindowParent() {
            InitializeComponent();
            errorInfo = new DataTable();
            errorInfo.Columns.Add("Status", typeof(string));
            errorInfo.Columns.Add("Time", typeof(DateTime));
            statusGrid.DataSource = errorInfo;
        }

        public DataTable ErrorInfo {
            get { return errorInfo; }
            set {
                // Only a different table is bound, so setting the same table again leaves the grid
                // and its current row as they are.
                if (value != errorInfo) {
                    errorInfo = value;
                    statusGrid.DataSource = errorInfo;
                }
            }
        }

        private void statusGrid_SelectionChanged(object sender, EventArgs e) {
            bitsLBox.Items.Clear();
            // The grid can have no current row, for example when its table has no rows, and then
            // the list stays empty.
            if (statusGrid.CurrentRow == null) {
                return;
            }
            // Column 0 is Status; its text is trimmed before decoding, and each string that comes
            // back is listed as "Bit " plus that string.
            foreach (string bit in coder.statusDecode(statusGrid.CurrentRow.Cells[0].Value.ToString().Trim())) {
                bitsLBox.Items.Add("Bit " + bit);
            }
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.statusGrid = new System.Windows.Forms.DataGridView();
            this.bitsLBox = new System.Windows.Forms.ListBox();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.statusGrid);
            this.splitContainer.Panel2.Controls.Add(this.bitsLBox);
            this.splitContainer.Size = new System.Drawing.Size(794, 537);
            this.splitContainer.SplitterDistance = 520;
            this.splitContainer.TabIndex = 0;
            // 
            // statusGrid
            // 
            this.statusGrid.AllowUserToAddRows = false;
            this.statusGrid.AllowUserToDeleteRows = false;
            this.statusGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.statusGrid.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.statusGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusGrid.MultiSelect = false;
            this.statusGrid.Name = "statusGrid";
            this.statusGrid.ReadOnly = true;
            this.statusGrid.RowHeadersVisible = false;
            this.statusGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.statusGrid.TabIndex = 0;
            this.statusGrid.SelectionChanged += new System.EventHandler(this.statusGrid_SelectionChanged);
            // 
            // bitsLBox
            // 
            this.bitsLBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bitsLBox.Name = "bitsLBox";
            this.bitsLBox.TabIndex = 1;
            // 
            // StatusWindowParent
            // 
            this.Controls.Add(this.splitContainer);
            this.Name = "StatusWindowParent";
            this.Size = new System.Drawing.Size(794, 537);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
