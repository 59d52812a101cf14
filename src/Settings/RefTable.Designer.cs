namespace BELRINIX.Settings {
    partial class RefTable {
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
            this.refGrid = new System.Windows.Forms.DataGridView();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minLightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxLightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.r2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.refGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // refGrid
            // 
            this.refGrid.AllowUserToAddRows = false;
            this.refGrid.AllowUserToDeleteRows = false;
            this.refGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.refGrid.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.refGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.refGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.typeColumn,
            this.minLightColumn,
            this.maxLightColumn,
            this.r2Column});
            this.refGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refGrid.Location = new System.Drawing.Point(0, 0);
            this.refGrid.Name = "refGrid";
            this.refGrid.ReadOnly = true;
            this.refGrid.RowHeadersVisible = false;
            this.refGrid.Size = new System.Drawing.Size(560, 341);
            this.refGrid.TabIndex = 0;
            // 
            // typeColumn
            // 
            this.typeColumn.HeaderText = "Type";
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.ReadOnly = true;
            // 
            // minLightColumn
            // 
            this.minLightColumn.HeaderText = "MinLight";
            this.minLightColumn.Name = "minLightColumn";
            this.minLightColumn.ReadOnly = true;
            // 
            // maxLightColumn
            // 
            this.maxLightColumn.HeaderText = "MaxLight";
            this.maxLightColumn.Name = "maxLightColumn";
            this.maxLightColumn.ReadOnly = true;
            // 
            // r2Column
            // 
            this.r2Column.HeaderText = "R2";
            this.r2Column.Name = "r2Column";
            this.r2Column.ReadOnly = true;
            // 
            // RefTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.CategoryPath = "Reflector";
            this.Controls.Add(this.refGrid);
            this.DisplayName = "Reflector";
            this.HeightChange = 341;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "RefTable";
            this.Size = new System.Drawing.Size(560, 341);
            this.WidthChange = 560;
            ((System.ComponentModel.ISupportInitialize)(this.refGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView refGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minLightColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxLightColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn r2Column;
    }
}
