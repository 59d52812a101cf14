namespace BELRINIX.Forms
{
    partial class Coordinates
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used. The components container owns refreshTimer, so
        /// disposing it here also stops the timer.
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
            this.moveGBox = new BELRINIX.Controls.GroupBox();
            this.upBtn = new BELRINIX.Controls.Button();
            this.leftBtn = new BELRINIX.Controls.Button();
            this.rightBtn = new BELRINIX.Controls.Button();
            this.downBtn = new BELRINIX.Controls.Button();
            this.headPosLabel = new System.Windows.Forms.Label();
            this.keyCBox = new BELRINIX.Controls.CheckBox();
            this.laserCBox = new BELRINIX.Controls.CheckBox();
            this.aimGBox = new BELRINIX.Controls.GroupBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.pathPosLabel = new System.Windows.Forms.Label();
            this.typeLabel = new System.Windows.Forms.Label();
            this.distLabel = new System.Windows.Forms.Label();
            this.lightBar = new BELRINIX.Controls.ProgressBar();
            this.r2Bar = new BELRINIX.Controls.ProgressBar();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.moveGBox.SuspendLayout();
            this.aimGBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // moveGBox
            // 
            this.moveGBox.BorderColor = System.Drawing.Color.Black;
            this.moveGBox.BorderColor1 = System.Drawing.Color.Black;
            this.moveGBox.CheckBox = false;
            this.moveGBox.CheckBoxChecked = false;
            this.moveGBox.Controls.Add(this.upBtn);
            this.moveGBox.Controls.Add(this.leftBtn);
            this.moveGBox.Controls.Add(this.rightBtn);
            this.moveGBox.Controls.Add(this.downBtn);
            this.moveGBox.Controls.Add(this.headPosLabel);
            this.moveGBox.Controls.Add(this.keyCBox);
            this.moveGBox.Controls.Add(this.laserCBox);
            this.moveGBox.Location = new System.Drawing.Point(3, 3);
            this.moveGBox.Name = "moveGBox";
            this.moveGBox.Size = new System.Drawing.Size(330, 290);
            this.moveGBox.TabIndex = 0;
            this.moveGBox.TabStop = false;
            this.moveGBox.Text = "BELRINIX";
            this.moveGBox.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // upBtn
            // 
            this.upBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.upBtn.Location = new System.Drawing.Point(115, 38);
            this.upBtn.Name = "upBtn";
            this.upBtn.Size = new System.Drawing.Size(100, 45);
            this.upBtn.TabIndex = 0;
            this.upBtn.Text = "Up";
            this.upBtn.UseVisualStyleBackColor = true;
            this.upBtn.Click += new System.EventHandler(this.upBtn_Click);
            // 
            // leftBtn
            // 
            this.leftBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.leftBtn.Location = new System.Drawing.Point(12, 86);
            this.leftBtn.Name = "leftBtn";
            this.leftBtn.Size = new System.Drawing.Size(100, 45);
            this.leftBtn.TabIndex = 1;
            this.leftBtn.Text = "Left";
            this.leftBtn.UseVisualStyleBackColor = true;
            this.leftBtn.Click += new System.EventHandler(this.leftBtn_Click);
            // 
            // rightBtn
            // 
            this.rightBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.rightBtn.Location = new System.Drawing.Point(218, 86);
            this.rightBtn.Name = "rightBtn";
            this.rightBtn.Size = new System.Drawing.Size(100, 45);
            this.rightBtn.TabIndex = 2;
            this.rightBtn.Text = "Right";
            this.rightBtn.UseVisualStyleBackColor = true;
            this.rightBtn.Click += new System.EventHandler(this.rightBtn_Click);
            // 
            // downBtn
            // 
            this.downBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.downBtn.Location = new System.Drawing.Point(115, 134);
            this.downBtn.Name = "downBtn";
            this.downBtn.Size = new System.Drawing.Size(100, 45);
            this.downBtn.TabIndex = 3;
            this.downBtn.Text = "Down";
            this.downBtn.UseVisualStyleBackColor = true;
            this.downBtn.Click += new System.EventHandler(this.downBtn_Click);
            // 
            // headPosLabel
            // 
            this.headPosLabel.AutoSize = true;
            this.headPosLabel.Location = new System.Drawing.Point(6, 190);
            this.headPosLabel.Name = "headPosLabel";
            this.headPosLabel.Size = new System.Drawing.Size(200, 31);
            this.headPosLabel.TabIndex = 4;
            this.headPosLabel.Text = "Pan : 0  Tilt : 0";
            // 
            // keyCBox
            // 
            this.keyCBox.AutoSize = true;
            this.keyCBox.Location = new System.Drawing.Point(12, 235);
            this.keyCBox.Name = "keyCBox";
            this.keyCBox.Normal = false;
            this.keyCBox.Size = new System.Drawing.Size(160, 35);
            this.keyCBox.TabIndex = 5;
            this.keyCBox.Text = "Arrow keys";
            this.keyCBox.UseVisualStyleBackColor = true;
            // 
            // laserCBox
            // 
            this.laserCBox.AutoSize = true;
            this.laserCBox.Enabled = false;
            this.laserCBox.Location = new System.Drawing.Point(200, 235);
            this.laserCBox.Name = "laserCBox";
            this.laserCBox.Normal = false;
            this.laserCBox.Size = new System.Drawing.Size(100, 35);
            this.laserCBox.TabIndex = 6;
            this.laserCBox.Text = "Laser";
            this.laserCBox.UseVisualStyleBackColor = true;
            this.laserCBox.Click += new System.EventHandler(this.laserCBox_Click);
            // 
            // aimGBox
            // 
            this.aimGBox.BorderColor = System.Drawing.Color.Black;
            this.aimGBox.BorderColor1 = System.Drawing.Color.Black;
            this.aimGBox.CheckBox = false;
            this.aimGBox.CheckBoxChecked = false;
            this.aimGBox.Controls.Add(this.nameLabel);
            this.aimGBox.Controls.Add(this.pathPosLabel);
            this.aimGBox.Controls.Add(this.typeLabel);
            this.aimGBox.Controls.Add(this.distLabel);
            this.aimGBox.Controls.Add(this.lightBar);
            this.aimGBox.Controls.Add(this.r2Bar);
            this.aimGBox.Location = new System.Drawing.Point(339, 3);
            this.aimGBox.Name = "aimGBox";
            this.aimGBox.Size = new System.Drawing.Size(348, 290);
            this.aimGBox.TabIndex = 1;
            this.aimGBox.TabStop = false;
            this.aimGBox.Text = "Path";
            this.aimGBox.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(6, 38);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(90, 31);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Path : ";
            // 
            // pathPosLabel
            // 
            this.pathPosLabel.AutoSize = true;
            this.pathPosLabel.Location = new System.Drawing.Point(6, 72);
            this.pathPosLabel.Name = "pathPosLabel";
            this.pathPosLabel.Size = new System.Drawing.Size(200, 31);
            this.pathPosLabel.TabIndex = 1;
            this.pathPosLabel.Text = "Pan :   Tilt : ";
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(6, 106);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(150, 31);
            this.typeLabel.TabIndex = 2;
            this.typeLabel.Text = "Reflector : ";
            // 
            // distLabel
            // 
            this.distLabel.AutoSize = true;
            this.distLabel.Location = new System.Drawing.Point(6, 140);
            this.distLabel.Name = "distLabel";
            this.distLabel.Size = new System.Drawing.Size(150, 31);
            this.distLabel.TabIndex = 3;
            this.distLabel.Text = "Distance : ";
            // 
            // lightBar
            // 
            this.lightBar.CustomText = null;
            this.lightBar.DisplayStyle = BELRINIX.Controls.ProgressBarDisplayText.CustomText;
            this.lightBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lightBar.Fill = BELRINIX.Controls.fillStyle.LeftRight;
            this.lightBar.ForeColor = System.Drawing.Color.Red;
            this.lightBar.Location = new System.Drawing.Point(6, 186);
            this.lightBar.Maximum = 16000;
            this.lightBar.Name = "lightBar";
            this.lightBar.Size = new System.Drawing.Size(336, 43);
            this.lightBar.TabIndex = 4;
            // 
            // r2Bar
            // 
            this.r2Bar.CustomText = null;
            this.r2Bar.DisplayStyle = BELRINIX.Controls.ProgressBarDisplayText.CustomText;
            this.r2Bar.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.r2Bar.Fill = BELRINIX.Controls.fillStyle.LeftRight;
            this.r2Bar.ForeColor = System.Drawing.Color.Red;
            this.r2Bar.Location = new System.Drawing.Point(6, 235);
            this.r2Bar.Name = "r2Bar";
            this.r2Bar.Size = new System.Drawing.Size(336, 43);
            this.r2Bar.TabIndex = 5;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 200;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // Coordinates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.moveGBox);
            this.Controls.Add(this.aimGBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Coordinates";
            this.Size = new System.Drawing.Size(690, 296);
            this.moveGBox.ResumeLayout(false);
            this.moveGBox.PerformLayout();
            this.aimGBox.ResumeLayout(false);
            this.aimGBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BELRINIX.Controls.GroupBox moveGBox;
        private BELRINIX.Controls.Button upBtn;
        private BELRINIX.Controls.Button leftBtn;
        private BELRINIX.Controls.Button rightBtn;
        private BELRINIX.Controls.Button downBtn;
        private System.Windows.Forms.Label headPosLabel;
        private BELRINIX.Controls.CheckBox keyCBox;
        private BELRINIX.Controls.CheckBox laserCBox;
        private BELRINIX.Controls.GroupBox aimGBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label pathPosLabel;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.Label distLabel;
        private BELRINIX.Controls.ProgressBar lightBar;
        private BELRINIX.Controls.ProgressBar r2Bar;
        private System.Windows.Forms.Timer refreshTimer;
    }
}
