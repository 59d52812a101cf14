/*
 * Main window that draws a square diagram of scan paths around the BELRINIX icon and runs a timed
 * scan over the paths in BELRINIXStatic.PathList. PathList[0] is a home entry added by the
 * constructor, and only entries from index 1 appear in PathCbo or on the diagram. createImage
 * redraws rings, spokes, pan-limit lines and path dots whenever the layout, the dragged icon or
 * the path list changes, and loadMap then places an optional satellite image behind them. After
 * Start, the one-second DwellTime tick counts down each path's dwell and then calls getNextPath,
 * switchTarget and setTimer in turn. updateUI takes each comma or asterisk separated reading and
 * feeds the status table, the three bars and the coordinates form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Drawing.Imaging;
using BELRINIX.StatusWindow;
using BELRINIX.Connection;
using MySql.Data.MySqlClient;
using System.Data;
using System.Timers;
using Microsoft.Win32;
using Google.Api.Maps.Service;
using Google.Api.Maps.Service.StaticMaps;
using BELRINIX.Settings;
using BELRINIX.Misc;
using BELRINIX.Properties;
using BELRINIX.Controls;
using Microsoft.VisualBasic.PowerPacks;

namespace BELRINIX
{
    /// <summary>
    /// Main menu interface that is loaded when the program opens
    /// </summary>
    public class Interface : System.Windows.Forms.Form
    {
        #region Declared Variables

        #region Controls
            /// <summary>
            /// Designer-built controls. The owned forms and the diagram shapes are created in the
            /// constructor instead.
            /// </summary>
            private System.ComponentModel.IContainer components = null;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
            private BELRINIX.Controls.GroupBox groupBox4;
            private System.Windows.Forms.Label timeLabel;
            private System.Windows.Forms.Label label8;
            private BELRINIX.Controls.Button StartButton;
            private System.Windows.Forms.Timer DwellTime;
            private System.Windows.Forms.TextBox TimerTextBox;
            private System.Windows.Forms.Panel Scanner;
            private BELRINIX.Controls.ComboBox PathCbo;
            private System.Windows.Forms.Panel diagramPanel;
            private System.Windows.Forms.FlowLayoutPanel menuFPanel;
            private BELRINIX.Controls.Button settingBtn;
            private BELRINIX.Controls.Button pathBtn;
            private BELRINIX.Controls.Button comBtn;
            private BELRINIX.Controls.Button statusBtn;
            private BELRINIX.Controls.GroupBox conGBox;
            private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
            private System.Windows.Forms.FlowLayoutPanel ConLayout;
            private BELRINIX.Controls.Button aimBtn;
            private BELRINIX.Controls.Button graphBtn;
            public BELRINIX.Controls.CheckBox gfCBox;
            public BELRINIX.Controls.CheckBox belrinixCBox;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
            private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
            private BELRINIX.Controls.ProgressBar ppmBar;
            private BELRINIX.Controls.ProgressBar r2bar;
            private BELRINIX.Controls.ProgressBar lightBar;
            private BELRINIX.Controls.Button Reset;
            private System.Windows.Forms.Timer ElapsedTime;
            private System.Windows.Forms.Label elapsedTimeLlabel;
            private Microsoft.VisualBasic.PowerPacks.ShapeContainer circleLayout;
        #endregion

        #region Ints
            /// <summary>
            /// Number of range rings. createImage draws rings 0 to numCircles, so six ovals, and
            /// the first has zero size.
            /// </summary>
            private int numCircles = 5;
            /// <summary>
            /// Number of dashed spokes. Their spacing is 360 / numLines, which is 45° for 8.
            /// </summary>
            private int numLines = 8;
        #endregion

        #region Strings
            /// <summary>
            /// Zoom level passed to every StaticMap request built in loadMap.
            /// </summary>
            private string zoom = "18";
            private string lon = "";
            private string lat = "";
        #endregion

        #region Lists
            /// <summary>
            /// Index 0 is drawn for an unchecked box and index 1 for a checked one, in OnPaint.
            /// </summary>
            private List<Icon> checkBoxIcon = new List<Icon> { Resources.Unchecked, Resources.Checked };
        #endregion

        #region Labels
            /// <summary>
            /// Transparent, centred label 200 px wide, placed on Scanner by the constructor.
            /// </summary>
            private Label NorthLabel = new Label();
        #endregion

        private Random rand = new Random();
        /// <summary>
        /// Written by the constructor and by each createImage call.
        /// </summary>
        private System.Drawing.Size oldSize;
        private DataTable error = new DataTable();
        /// <summary>
        /// Set when Start is pressed; ElapsedTime_Tick measures from it.
        /// </summary>
        System.DateTime startTime;
        /// <summary>
        /// Seconds left on the current path's dwell. setTimer loads it and DwellTime_Tick counts it
        /// down.
        /// </summary>
        int countdown;
        /// <summary>
        /// One-call switch for loadMap. When the outside map would be too wide, loadMap sets it and
        /// calls itself, and every call clears it on the way out.
        /// </summary>
        private bool mapInside = false;
        /// <summary>
        /// Drag state for the BELRINIX icon. It is set on mouse down, cleared on mouse up, and read
        /// on mouse move together with the grab point below.
        /// </summary>
        private bool isDragging;
        private int currentX;
        private int currentY;


        #endregion

        #region Forms

        /// <summary>
        /// Secondary windows. Each is created once in the constructor, owned by this form, and
        /// shown again by its menu button.
        /// </summary>
        StatusForm stat;
        Forms.liveControl BELRINIXControlForm;
        Forms.ComLink comlink;
        Forms.Charts chartForm;
        Forms.PathSetup pathSetup;
        Forms.Coordinates controlSystem;
        SettingMain settings;

        #endregion

        #region Booleans
        /// <summary>
        /// Recomputed by every loadMap call from the maximum distance and the Premium setting.
        /// </summary>
        private bool showMap = true;
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out a 170 px menu column and a filling diagram column over a 100 px bottom strip.
        /// The strip holds the connection check boxes and the path, dwell, Start and Aim controls.
        /// The three bars stack bottom-up under the menu buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Interface));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.diagramPanel = new System.Windows.Forms.Panel();
            this.Scanner = new System.Windows.Forms.Panel();
            this.elapsedTimeLlabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.menuFPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.DwellTime = new System.Windows.Forms.Timer(this.components);
            this.ElapsedTime = new System.Windows.Forms.Timer(this.components);
            this.Reset = new BELRINIX.Controls.Button();
            this.conGBox = new BELRINIX.Controls.GroupBox();
            this.ConLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.gfCBox = new BELRINIX.Controls.CheckBox();
            this.belrinixCBox = new BELRINIX.Controls.CheckBox();
            this.groupBox4 = new BELRINIX.Controls.GroupBox();
            this.PathCbo = new BELRINIX.Controls.ComboBox();
            this.TimerTextBox = new System.Windows.Forms.TextBox();
            this.StartButton = new BELRINIX.Controls.Button();
            this.timeLabel = new System.Windows.Forms.Label();
            this.aimBtn = new BELRINIX.Controls.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.settingBtn = new BELRINIX.Controls.Button();
            this.pathBtn = new BELRINIX.Controls.Button();
            this.comBtn = new BELRINIX.Controls.Button();
            this.statusBtn = new BELRINIX.Controls.Button();
            this.graphBtn = new BELRINIX.Controls.Button();
            this.ppmBar = new BELRINIX.Controls.ProgressBar();
            this.r2bar = new BELRINIX.Controls.ProgressBar();
            this.lightBar = new BELRINIX.Controls.ProgressBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.diagramPanel.SuspendLayout();
            this.Scanner.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.menuFPanel.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.conGBox.SuspendLayout();
            this.ConLayout.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.diagramPanel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 562);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // diagramPanel
            // 
            this.diagramPanel.Controls.Add(this.Scanner);
            this.diagramPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagramPanel.Location = new System.Drawing.Point(173, 3);
            this.diagramPanel.Name = "diagramPanel";
            this.diagramPanel.Size = new System.Drawing.Size(708, 456);
            this.diagramPanel.TabIndex = 9;
            // 
            // Scanner
            // 
            this.Scanner.AllowDrop = true;
            this.Scanner.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Scanner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Scanner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Scanner.Controls.Add(this.elapsedTimeLlabel);
            this.Scanner.Controls.Add(this.Reset);
            this.Scanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Scanner.Location = new System.Drawing.Point(0, 0);
            this.Scanner.Name = "Scanner";
            this.Scanner.Size = new System.Drawing.Size(708, 456);
            this.Scanner.TabIndex = 2;
            // 
            // elapsedTimeLlabel
            // 
            this.elapsedTimeLlabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.elapsedTimeLlabel.AutoSize = true;
            this.elapsedTimeLlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.elapsedTimeLlabel.Location = new System.Drawing.Point(3, 414);
            this.elapsedTimeLlabel.Name = "elapsedTimeLlabel";
            this.elapsedTimeLlabel.Size = new System.Drawing.Size(200, 31);
            this.elapsedTimeLlabel.TabIndex = 8;
            this.elapsedTimeLlabel.Text = "Elapsed time: 0";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.conGBox);
            this.flowLayoutPanel1.Controls.Add(this.groupBox4);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 465);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(878, 94);
            this.flowLayoutPanel1.TabIndex = 11;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.menuFPanel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(164, 456);
            this.tableLayoutPanel2.TabIndex = 12;
            // 
            // menuFPanel
            // 
            this.menuFPanel.Controls.Add(this.settingBtn);
            this.menuFPanel.Controls.Add(this.pathBtn);
            this.menuFPanel.Controls.Add(this.comBtn);
            this.menuFPanel.Controls.Add(this.statusBtn);
            this.menuFPanel.Controls.Add(this.graphBtn);
            this.menuFPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuFPanel.Location = new System.Drawing.Point(3, 3);
            this.menuFPanel.Name = "menuFPanel";
            this.menuFPanel.Size = new System.Drawing.Size(158, 297);
            this.menuFPanel.TabIndex = 10;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.ppmBar);
            this.flowLayoutPanel2.Controls.Add(this.r2bar);
            this.flowLayoutPanel2.Controls.Add(this.lightBar);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 306);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(158, 147);
            this.flowLayoutPanel2.TabIndex = 11;
            // 
            // DwellTime
            // 
            this.DwellTime.Enabled = true;
            this.DwellTime.Interval = 1000;
            this.DwellTime.Tick += new System.EventHandler(this.DwellTime_Tick);
            // 
            // ElapsedTime
            // 
            this.ElapsedTime.Interval = 1000;
            this.ElapsedTime.Tick += new System.EventHandler(this.ElapsedTime_Tick);
            // 
            // Reset
            // 
            this.Reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Reset.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Reset.Location = new System.Drawing.Point(501, 408);
            this.Reset.Name = "Reset";
            this.Reset.Size = new System.Drawing.Size(197, 43);
            this.Reset.TabIndex = 7;
            this.Reset.Text = "Reset screen";
            this.Reset.UseVisualStyleBackColor = true;
            this.Reset.Click += new System.EventHandler(this.Reset_Click);
            // 
            // conGBox
            // 
            this.conGBox.AutoSize = true;
            this.conGBox.BorderColor = System.Drawing.Color.Black;
            this.conGBox.BorderColor1 = System.Drawing.Color.Black;
            this.conGBox.CheckBox = false;
            this.conGBox.CheckBoxChecked = false;
            this.conGBox.Controls.Add(this.ConLayout);
            this.conGBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.conGBox.Location = new System.Drawing.Point(3, 3);
            this.conGBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.conGBox.Name = "conGBox";
            this.conGBox.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.conGBox.Size = new System.Drawing.Size(269, 101);
            this.conGBox.TabIndex = 13;
            this.conGBox.TabStop = false;
            this.conGBox.Text = "Connections";
            this.conGBox.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // ConLayout
            // 
            this.ConLayout.AutoSize = true;
            this.ConLayout.Controls.Add(this.gfCBox);
            this.ConLayout.Controls.Add(this.belrinixCBox);
            this.ConLayout.Location = new System.Drawing.Point(6, 29);
            this.ConLayout.Margin = new System.Windows.Forms.Padding(0);
            this.ConLayout.Name = "ConLayout";
            this.ConLayout.Size = new System.Drawing.Size(260, 41);
            this.ConLayout.TabIndex = 0;
            // 
            // gfCBox
            // 
            this.gfCBox.AutoSize = true;
            this.gfCBox.Enabled = false;
            this.gfCBox.Location = new System.Drawing.Point(3, 3);
            this.gfCBox.Name = "gfCBox";
            this.gfCBox.Normal = true;
            this.gfCBox.Size = new System.Drawing.Size(160, 35);
            this.gfCBox.TabIndex = 0;
            this.gfCBox.Text = "GasFinder";
            this.gfCBox.UseVisualStyleBackColor = true;
            this.gfCBox.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            // 
            // belrinixCBox
            // 
            this.belrinixCBox.AutoSize = true;
            this.belrinixCBox.Enabled = false;
            this.belrinixCBox.Location = new System.Drawing.Point(169, 3);
            this.belrinixCBox.Name = "belrinixCBox";
            this.belrinixCBox.Normal = true;
            this.belrinixCBox.Size = new System.Drawing.Size(88, 35);
            this.belrinixCBox.TabIndex = 1;
            this.belrinixCBox.Text = "BELRINIX";
            this.belrinixCBox.UseVisualStyleBackColor = true;
            this.belrinixCBox.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSize = true;
            this.groupBox4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox4.BorderColor = System.Drawing.Color.Black;
            this.groupBox4.BorderColor1 = System.Drawing.Color.Black;
            this.groupBox4.CheckBox = false;
            this.groupBox4.CheckBoxChecked = false;
            this.groupBox4.Controls.Add(this.PathCbo);
            this.groupBox4.Controls.Add(this.TimerTextBox);
            this.groupBox4.Controls.Add(this.StartButton);
            this.groupBox4.Controls.Add(this.timeLabel);
            this.groupBox4.Controls.Add(this.aimBtn);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(278, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(547, 107);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "BELRINIX";
            this.groupBox4.TextAlligment = BELRINIX.Controls.GroupBox.AllignmentType.Left;
            // 
            // PathCbo
            // 
            this.PathCbo.DisplayMember = "pathName";
            this.PathCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PathCbo.FormattingEnabled = true;
            this.PathCbo.Location = new System.Drawing.Point(87, 31);
            this.PathCbo.Name = "PathCbo";
            this.PathCbo.Size = new System.Drawing.Size(84, 39);
            this.PathCbo.TabIndex = 4;
            this.PathCbo.SelectedIndexChanged += new System.EventHandler(this.PathCbo_SelectedIndexChanged);
            this.PathCbo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PathCbo_KeyDown);
            // 
            // TimerTextBox
            // 
            this.TimerTextBox.Enabled = false;
            this.TimerTextBox.Location = new System.Drawing.Point(257, 30);
            this.TimerTextBox.Name = "TimerTextBox";
            this.TimerTextBox.Size = new System.Drawing.Size(74, 38);
            this.TimerTextBox.TabIndex = 17;
            this.TimerTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // StartButton
            // 
            this.StartButton.BackColor = System.Drawing.Color.White;
            this.StartButton.Enabled = false;
            this.StartButton.Location = new System.Drawing.Point(337, 27);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(99, 43);
            this.StartButton.TabIndex = 5;
            this.StartButton.Text = "Start";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(177, 32);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(74, 31);
            this.timeLabel.TabIndex = 16;
            this.timeLabel.Text = "Time";
            // 
            // aimBtn
            // 
            this.aimBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.aimBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aimBtn.Location = new System.Drawing.Point(442, 27);
            this.aimBtn.Name = "aimBtn";
            this.aimBtn.Size = new System.Drawing.Size(99, 43);
            this.aimBtn.TabIndex = 6;
            this.aimBtn.Text = "Aim";
            this.aimBtn.UseVisualStyleBackColor = true;
            this.aimBtn.Visible = false;
            this.aimBtn.Click += new System.EventHandler(this.aimBtn_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 31);
            this.label8.TabIndex = 0;
            this.label8.Text = "Path";
            // 
            // settingBtn
            // 
            this.settingBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.settingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settingBtn.Location = new System.Drawing.Point(3, 3);
            this.settingBtn.Name = "settingBtn";
            this.settingBtn.Size = new System.Drawing.Size(154, 43);
            this.settingBtn.TabIndex = 0;
            this.settingBtn.Text = "Settings";
            this.settingBtn.UseVisualStyleBackColor = true;
            this.settingBtn.Click += new System.EventHandler(this.settingBtn_Click);
            // 
            // pathBtn
            // 
            this.pathBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pathBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pathBtn.Location = new System.Drawing.Point(3, 52);
            this.pathBtn.Name = "pathBtn";
            this.pathBtn.Size = new System.Drawing.Size(154, 43);
            this.pathBtn.TabIndex = 1;
            this.pathBtn.Text = "Path setup";
            this.pathBtn.UseVisualStyleBackColor = true;
            this.pathBtn.Click += new System.EventHandler(this.pathBtn_Click);
            // 
            // comBtn
            // 
            this.comBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.comBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comBtn.Location = new System.Drawing.Point(3, 101);
            this.comBtn.Name = "comBtn";
            this.comBtn.Size = new System.Drawing.Size(154, 43);
            this.comBtn.TabIndex = 2;
            this.comBtn.Text = "Serial data";
            this.comBtn.UseVisualStyleBackColor = true;
            this.comBtn.Click += new System.EventHandler(this.comBtn_Click);
            // 
            // statusBtn
            // 
            this.statusBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.statusBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBtn.Location = new System.Drawing.Point(3, 150);
            this.statusBtn.Name = "statusBtn";
            this.statusBtn.Size = new System.Drawing.Size(154, 43);
            this.statusBtn.TabIndex = 3;
            this.statusBtn.Text = "Status";
            this.statusBtn.UseVisualStyleBackColor = true;
            this.statusBtn.Click += new System.EventHandler(this.statusBtn_Click);
            // 
            // graphBtn
            // 
            this.graphBtn.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.graphBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.graphBtn.Location = new System.Drawing.Point(3, 199);
            this.graphBtn.Name = "graphBtn";
            this.graphBtn.Size = new System.Drawing.Size(154, 43);
            this.graphBtn.TabIndex = 4;
            this.graphBtn.Text = "Charts";
            this.graphBtn.UseVisualStyleBackColor = true;
            this.graphBtn.Click += new System.EventHandler(this.graphBtn_Click);
            // 
            // ppmBar
            // 
            this.ppmBar.CustomText = null;
            this.ppmBar.DisplayStyle = BELRINIX.Controls.ProgressBarDisplayText.CustomText;
            this.ppmBar.Fill = BELRINIX.Controls.fillStyle.LeftRight;
            this.ppmBar.ForeColor = System.Drawing.Color.Lime;
            this.ppmBar.Location = new System.Drawing.Point(3, 101);
            this.ppmBar.Maximum = 20000;
            this.ppmBar.Name = "ppmBar";
            this.ppmBar.Size = new System.Drawing.Size(154, 43);
            this.ppmBar.TabIndex = 0;
            // 
            // r2bar
            // 
            this.r2bar.CustomText = null;
            this.r2bar.DisplayStyle = BELRINIX.Controls.ProgressBarDisplayText.CustomText;
            this.r2bar.Fill = BELRINIX.Controls.fillStyle.LeftRight;
            this.r2bar.ForeColor = System.Drawing.Color.Red;
            this.r2bar.Location = new System.Drawing.Point(3, 52);
            this.r2bar.Name = "r2bar";
            this.r2bar.Size = new System.Drawing.Size(154, 43);
            this.r2bar.TabIndex = 1;
            // 
            // lightBar
            // 
            this.lightBar.CustomText = null;
            this.lightBar.DisplayStyle = BELRINIX.Controls.ProgressBarDisplayText.CustomText;
            this.lightBar.Fill = BELRINIX.Controls.fillStyle.LeftRight;
            this.lightBar.ForeColor = System.Drawing.Color.Red;
            this.lightBar.Location = new System.Drawing.Point(3, 3);
            this.lightBar.Maximum = 16000;
            this.lightBar.Name = "lightBar";
            this.lightBar.Size = new System.Drawing.Size(154, 43);
            this.lightBar.TabIndex = 2;
            // 
            // Interface
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(750, 500);
            this.Name = "Interface";
            this.Text = "BELRINIX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BELRINIXInterface_FormClosing);
            this.Resize += new System.EventHandler(this.BELRINIXInterface_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.diagramPanel.ResumeLayout(false);
            this.Scanner.ResumeLayout(false);
            this.Scanner.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.menuFPanel.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.conGBox.ResumeLayout(false);
            this.conGBox.PerformLayout();
            this.ConLayout.ResumeLayout(false);
            this.ConLayout.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Init

        /// <summary>
        /// Default constructor for the interface class. Loads, resizes and initializes the UI
        /// </summary>
        public Interface()
        {
            // Must come first, because every later step uses the designer's controls.
            InitializeComponent();

            this.Cursor = BELRINIXStatic.CreateCursor();
            // Repaints the whole form on each resize instead of only the newly exposed area.
            SetStyle(ControlStyles.ResizeRedraw, true);
            // Blocks start-up until a usable log folder exists.
            createFolder();

            this.Tag = "BELRINIX";

            // Holds every diagram shape, which createImage clears and refills. While it is still
            // null, BELRINIXInterface_Resize does nothing.
            circleLayout = new ShapeContainer();

            // The icon is first placed at the centre of the Scanner panel as sized by the
            // designer.
            BELRINIXStatic.loadImage(new System.Drawing.Point((Scanner.Width / 2), (Scanner.Height / 2)));
            
            // Lets the user drag the icon; each move redraws the diagram around its new centre.
            BELRINIXStatic.PTUpicBox.MouseDown += new MouseEventHandler(PTUpicBox_MouseDown);
            BELRINIXStatic.PTUpicBox.MouseMove += new MouseEventHandler(PTUpicBox_MouseMove);
            BELRINIXStatic.PTUpicBox.MouseUp += new MouseEventHandler(PTUpicBox_MouseUp);

            // Home entry at PathList[0] with pan and tilt from settings and zero dwell. It is
            // added before ItemAdded is hooked, so it does not call pathAlter.
            BELRINIXStatic.PathList.Add(new Path("0", BELRINIXSettings.Default.PanWidth,
            BELRINIXSettings.Default.TiltHeight, new Reflector(),
            new TimeSpan(0), 'R', 'D'));
            // Both serial links get this form, so they can reach methods such as updateUI and
            // couldStart.
            BELRINIXStatic.GasFinderSerial = new gfConnection(this);
            BELRINIXStatic.BelrinixSerial = new belrinixConnection(this);
            BELRINIXStatic.BelrinixSerial.GearInfo = new GearSlackInfo();
            Scanner.Controls.Add(circleLayout);
            // The icon is taken off Scanner here because loadMap adds it back on each redraw,
            // either to Scanner or to circleLayout.
            Scanner.Controls.Remove(BELRINIXStatic.PTUpicBox);
            this.oldSize = this.Size;

            NorthLabel.TextAlign = ContentAlignment.MiddleCenter;
            NorthLabel.BackColor = Color.Transparent;
            NorthLabel.Width = 200;
            Scanner.Controls.Add(NorthLabel);

            // First real layout pass, now that circleLayout exists. It squares Scanner and draws
            // the diagram.
            BELRINIXInterface_Resize("", new EventArgs());
            BELRINIXStatic.PathList.ItemAdded += new EventHandler<GenericItemEventArgs<Path>>(pathList_ItemAdded);
            BELRINIXStatic.PathList.ItemRemoved += new EventHandler<EventArgs>(pathList_ItemRemoved);
            // One coordinates object shared by the live-control and path-setup forms through their
            // coord fields.
            controlSystem = new Forms.Coordinates();
            stat = new StatusForm();
            stat.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // Owned forms stay in front of this window and are minimised and closed with it.
            this.AddOwnedForm(stat);
            
            BELRINIXControlForm = new Forms.liveControl();
            BELRINIXControlForm.coord = controlSystem;
            this.AddOwnedForm(BELRINIXControlForm);

            
            comlink = new BELRINIX.Forms.ComLink();
            this.AddOwnedForm(comlink);

            chartForm = new Forms.Charts();
            // Registers the chart window to receive GasFinder analysis.
            BELRINIXStatic.GasFinderSerial.Analyse.Add(chartForm);
            this.AddOwnedForm(chartForm);

            pathSetup = new Forms.PathSetup();
            pathSetup.coord = controlSystem;
            this.AddOwnedForm(pathSetup);

            settings = new SettingMain();
            this.AddOwnedForm(settings);
            // Settings open at start-up and, if shown, stay above other windows.
            settingBtn_Click("",new EventArgs());
            if (settings.Visible)
            {
                settings.TopMost = true;
            }

        }

        /// <summary>
        /// Ends a drag started in PTUpicBox_MouseDown.
        /// </summary>
        void PTUpicBox_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        /// <summary>
        /// e.X and e.Y are relative to the icon. Their offset from the grab point is how far to
        /// move it: grabbed at (10,10) with the mouse now at (14,7), Left grows by 4 and Top
        /// shrinks by 3.
        /// </summary>
        void PTUpicBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                BELRINIXStatic.PTUpicBox.Top +=  (e.Y - currentY);
                BELRINIXStatic.PTUpicBox.Left +=  (e.X - currentX);
                createImage();
            }
        }

        /// <summary>
        /// Starts a drag and records the grab point inside the icon.
        /// </summary>
        void PTUpicBox_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;

            // Store current mouse pointer position
            
            currentX = e.X;
            currentY = e.Y;
            createImage();
        }

        /// <summary>
        /// Path of the current reflector file, kept in the reflector settings.
        /// </summary>
        public string RefLoc
        {
            get
            {
                return Properties.Reflector.Default.currentRefFile;
            }
            set
            {
                // The value is stored before both reloads run, so path setup and the settings
                // reflector table reload after it changes.
                Properties.Reflector.Default.currentRefFile = value;
                pathSetup.reloadReflector();
                settings.RefTable.loadDisplay();
            }
        }


        /// <summary>
        /// Checks to see if a log folder has been created and creates it if not
        /// </summary>
        private void createFolder()
        {
            // Runs when no log folder is stored or the stored folder no longer exists.
            if (String.IsNullOrEmpty(Log.Default.LogLoc) || !Directory.Exists(Log.Default.LogLoc))
            {
                DialogResult res = MessageBox.Show("Please select a folder where logs are to be stored", "Log", MessageBoxButtons.OK);
                // The box has only an OK button, and either result leads on to the folder picker.
                if (res == DialogResult.OK || res == DialogResult.Cancel)
                {
                    FolderBrowserDialog openFolderDialog = new FolderBrowserDialog();
                    openFolderDialog.RootFolder = Environment.SpecialFolder.Desktop;
                    // Cancelling the picker falls to the else branch, which asks again. Start-up
                    // therefore cannot continue until a folder is chosen.
                    if (openFolderDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // A fixed subfolder under the chosen folder gets Settings, Projects
                            // and Projects/Default folders. Reflector files go in Settings.
                            Log.Default.LogLoc = openFolderDialog.SelectedPath + "/Lanritec/";
                            Directory.CreateDirectory(Log.Default.LogLoc);
                            Directory.CreateDirectory(Log.Default.LogLoc + "Settings/");
                            Directory.CreateDirectory(Log.Default.LogLoc + "Projects/");
                            Directory.CreateDirectory(Log.Default.LogLoc + "Projects/Default");
                            Properties.Reflector.Default.refLoc = Log.Default.LogLoc + "Settings/";

                            string refLoc = Properties.Reflector.Default.refLoc + "Default Reflector.txt";
                            // Creates or empties the default reflector file. The writer below then
                            // appends the built-in default text to it.
                            File.Create(refLoc).Close();
                            using (StreamWriter refOut = new StreamWriter(refLoc, true, Encoding.UTF8))
                            {
                                refOut.WriteLine(Resources.defaultReflector);
                            }

                            // Both settings groups are saved only after every folder and file
                            // exists.
                            Properties.Reflector.Default.Save();
                            Log.Default.Save();
                        }
                        catch (Exception)
                        {

                            // Any failure above shows a message and starts the whole prompt again.
                            MessageBox.Show("A error occured while trying to create the log folder, please try again", "Error");
                            createFolder();
                        }

                    }
                    else
                    {
                        createFolder();
                    }
                }

            }
        }

        /// <summary>
        /// Lets other windows ask path setup to reload its reflector.
        /// </summary>
        public void refPathChange()
        {
            pathSetup.reloadReflector();
        }

        /// <summary>
        /// Removing a path or adding one rebuilds the combo box and the diagram.
        /// </summary>
        void pathList_ItemRemoved(object sender, EventArgs e)
        {
            pathAlter();
        }

        void pathList_ItemAdded(object sender, GenericItemEventArgs<Path> e)
        {
            pathAlter();
        }

        /// <summary>
        /// Rebuilds PathCbo from PathList without the home entry, so combo index i is PathList[i +
        /// 1].
        /// </summary>
        public void pathAlter()
        {
            PathCbo.Items.Clear();
            for (int i = 1; i < BELRINIXStatic.PathList.Count; i++)
            {
                PathCbo.Items.Add(BELRINIXStatic.PathList[i]);
            }
            if (BELRINIXStatic.PathList.Count > 1)
            {
                // Count - 2 is the combo index of the last path in the list. For example, home
                // plus three paths gives index 2, which is PathList[3]. Setting it raises
                // PathCbo_SelectedIndexChanged, which aims the BELRINIX at that path unless path setup
                // is open.
                PathCbo.SelectedIndex = BELRINIXStatic.PathList.Count - 2;
                // Start is available only while at least one real path exists.
                StartButton.Enabled = true;
            }
            else
            {
                StartButton.Enabled = false;
            }
            // Redraws the diagram so new or removed path dots appear.
            createImage();
        }

        #endregion

        #region Form cleanup

        /// <summary>
        /// Disposes of all active ran items in the program
        /// </summary>
        /// <param name="disposing">Boolean saying weather or not to dispose command</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components such as the two timers, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Getters and Setters

        /// <summary>
        /// Sets and retrieves the value of the longitude
        /// </summary>
        public string Lon
        {
            get { return lon; }
            set { lon = value; }
        }
        /// <summary>
        /// Sets and retrieves the value of the latitude
        /// </summary>
        public string Lat
        {
            get { return lat; }
            set { lat = value; }
        }

        #endregion

        /// <summary>
        /// Cycles to the next path
        /// </summary>
        private void getNextPath()
        {
            // Advances to the next path that can be targeted. It selects that path in PathCbo,
            // whose SelectedIndexChanged handler sets CurrentPath, and then sends the new path's
            // reflector distance.
            if (BELRINIXStatic.PathList.Count != 0)
            {
                // With no current path, the search starts at index 0.
                int next = 0;
                if (BELRINIXStatic.CurrentPath != null)
                {
                    // IndexOf returns -1 for a path no longer in the list, which also gives 0.
                    next = BELRINIXStatic.PathList.IndexOf(BELRINIXStatic.CurrentPath) + 1;
                }

                // Past the last path, the BELRINIX first returns to the home entry, and then the first
                // real path, PathList[1], is selected.
                if (next >= BELRINIXStatic.PathList.Count)
                {
                    BELRINIXStatic.moveBELRINIX(BELRINIXStatic.PathList[0].PanSteps, BELRINIXStatic.PathList[0].TiltSteps, false);
                    // Example: home plus three paths with the current path at index 3 gives next =
                    // 4. The BELRINIX goes home and PathList[1] is selected.
                    next = 0;
                    PathCbo.SelectedItem = BELRINIXStatic.PathList[next + 1];
                }
                else
                {
                    // Skips paths with CanTarget false, wrapping to index 0 past the end.
                    while (!BELRINIXStatic.PathList[next].CanTarget)
                    {
                        next++;
                        if (next >= BELRINIXStatic.PathList.Count)
                        {
                            next = 0;
                        }
                    }
                    PathCbo.SelectedItem = BELRINIXStatic.PathList[next];
                }
                    // CurrentPath is the path just selected, because the combo's change handler
                    // has already run.
                    BELRINIXStatic.GasFinderSerial.sendMessage("gfpl=" + BELRINIXStatic.CurrentPath.getReflector().Distance);
                    BELRINIXStatic.Delay = Log.Default.Delay;

                
            }
        }

        /// <summary>
        /// Draws the scanner diagram with its paths, range lines and circles
        /// </summary>
        public void createImage()
        {
            // Everything is rebuilt from scratch each call, because shapes are positioned in
            // pixels for the current size and icon position.
            circleLayout.Shapes.Clear();
            // The diagram centre is the centre of the icon, wherever it has been dragged.
            System.Drawing.Point center = BELRINIXStatic.PTUpicBox.Location;
            center.X = center.X + (BELRINIXStatic.PTUpicBox.Width / 2);
            center.Y = BELRINIXStatic.PTUpicBox.Location.Y + (BELRINIXStatic.PTUpicBox.Height / 2);

            int imgHeight = 10;
            int borderSize = 2;
            int radiusX;
            int radiusY;
            // Measures from the centre to the farther side and turns that into a ring-diameter
            // step. Example: width 456 and centre X 228 give (228 - 10) / 5 * 2 = 86.
            if (center.X > Scanner.Width - center.X)
            {
                radiusX = ((center.X - 10) / numCircles) * 2;
            }
            else
            {
                radiusX = ((Scanner.Width - center.X - 10) / numCircles) * 2;
            }
            if (center.Y > Scanner.Height - center.Y)
            {
                radiusY = ((center.Y - 10) / numCircles) * 2;
            }
            else
            {
                radiusY = ((Scanner.Height - center.Y - 10) / numCircles) * 2;
            }
            // Both steps become the smaller one so the rings are circles. Ring i then has diameter
            // step × i, so the outer ring in the example is 430 px across.
            switch (radiusX.CompareTo(radiusY))
            {
                case 1:
                    radiusX = radiusY;
                    break;
                case -1:
                    radiusY = radiusX;
                    break;
            }
            
                // ogR is the diagonal of the BELRINIX image, and the icon, path dots and line widths
                // scale by the ring step against it. Example: a 30x40 image gives 50, and a step
                // of 86 gives 172 percent, dots of 17 px and borders of 3 px. The percent comes
                // from whole-number division.
                System.Drawing.Bitmap picture = Resources.BELRINIX;
                int ogR = (int)Math.Sqrt((picture.Width * picture.Width) + (picture.Height * picture.Height));
                picture.Dispose();
                // Scaling is skipped only when the step equals ogR exactly; then the dots stay 10
                // px and borders 2 px.
                if (radiusY < ogR || radiusY > ogR)
                {
                    float percent = (radiusY * 100) / ogR;
                    imgHeight = (int)(imgHeight * percent / 100);
                    borderSize = (int)(borderSize * percent / 100);
                    // The scale percent and the current centre are handed to BELRINIXStatic for
                    // the icon.
                    BELRINIXStatic.exScale(percent);
                    BELRINIXStatic.updateLocation(center);
                }

            #region Path Cicles
            // Angle between spokes, in whole degrees.
            int Degrees = 360 / numLines;
            // Index 0, the home entry, is not drawn.
            for (int i = 1; i < BELRINIXStatic.PathList.Count; i++)
            {
                Path path = BELRINIXStatic.PathList[i];
                // Places the path's dot relative to the centre, using the maximum distance and the
                // outer ring radius, which is radiusX × numCircles / 2 (215 px in the example).
                path.DegreesToXY(new System.Drawing.Point(center.X, center.Y), BELRINIXStatic.getMaxDistance(), radiusX * numCircles / 2);
                path.BackColor = Color.Transparent;
                path.Size = new System.Drawing.Size(imgHeight, imgHeight);
                // While scanning, a dashed green line joins the centre to the targeted path.
                if (path.IsTarget && BELRINIXStatic.IsScanning)
                {
                    LineShape raLine = new LineShape(center.X, center.Y, path.getCoords().X, path.getCoords().Y);
                    raLine.BorderColor = Color.Green;
                    raLine.BorderWidth = borderSize;
                    raLine.BorderStyle = DashStyle.Dash;
                    raLine.Enabled = false;
                    circleLayout.Shapes.Add(raLine);
                }
                // The Path object itself is the dot shape.
                circleLayout.Shapes.Add(path);  
            }
            #endregion

            #region Center Lines
            // Spokes start at the innermost ring rather than the centre, which leaves the BELRINIX icon
            // clear. i runs to numLines inclusive, so the last spoke at 360° lies on the first.
            for (int i = 0; i <= numLines; i++)
            {

                // Outer end on the outermost ring; inner end on the first ring, whose radius is
                // radiusX / 2.
                System.Drawing.Point tempPoint = DegreesToXY(Degrees * i, radiusX * numCircles / 2, radiusY * numCircles / 2, center);
                System.Drawing.Point centerTemp = DegreesToXY(Degrees * i, radiusX / 2, radiusY / 2, center);
                LineShape lineTemp = new LineShape(centerTemp.X, centerTemp.Y, (tempPoint.X), (tempPoint.Y));
                lineTemp.BorderColor = Color.Black;
                lineTemp.BorderWidth = borderSize;
                lineTemp.BorderStyle = DashStyle.Dash;
                lineTemp.Enabled = false;
                circleLayout.Shapes.Add(lineTemp);
            }
            #endregion

            #region Edge Lines
            // Half of the angle the pan range cannot reach. Example: a pan width converting to
            // 340° gives 10°.
            double padding = (360 - BELRINIXStatic.stepToAngle(BELRINIXSettings.Default.PanWidth, 'P')) / 2;
            // With OffSet 0 the two edges sit at -100° and -80°. Because DegreesToXY flips Y, -90°
            // points straight down, so the unreachable wedge is centred below the icon and turned
            // by OffSet.
            System.Drawing.Point pan180 = DegreesToXY((float)(-90 - BELRINIXStatic.OffSet - padding), radiusX * numCircles / 2, radiusY * numCircles / 2, center);
            System.Drawing.Point pan180Center = DegreesToXY((float)(-90 - BELRINIXStatic.OffSet - padding), radiusX / 2, radiusY / 2, center);
            
            LineShape panLine180 = new LineShape(pan180Center.X, pan180Center.Y, pan180.X, pan180.Y);
            panLine180.BorderColor = Color.Red;
            panLine180.BorderWidth = borderSize;
            panLine180.BorderStyle = DashStyle.Solid;
            panLine180.Enabled = false;
            circleLayout.Shapes.Add(panLine180);

            System.Drawing.Point pan180_2 = DegreesToXY((float)(-90 - BELRINIXStatic.OffSet + padding), radiusX * numCircles / 2, radiusY * numCircles / 2, center);
            System.Drawing.Point pan180_2Center = DegreesToXY((float)(-90 - BELRINIXStatic.OffSet + padding), radiusX / 2, radiusY / 2, center);
            LineShape panLine180_2 = new LineShape(pan180_2Center.X, pan180_2Center.Y, pan180_2.X, pan180_2.Y);
            panLine180_2.BorderColor = Color.Red;
            panLine180_2.BorderWidth = borderSize;
            panLine180_2.BorderStyle = DashStyle.Solid;
            panLine180_2.Enabled = false;
            circleLayout.Shapes.Add(panLine180_2);

            // These four lines are the two diagonals and the inner and outer chords between the
            // edge spokes. Together they cross out the unreachable wedge.
            LineShape panLineD1 = new LineShape(pan180Center.X, pan180Center.Y, pan180_2.X, pan180_2.Y);
            panLineD1.BorderColor = Color.Red;
            panLineD1.BorderWidth = borderSize;
            panLineD1.BorderStyle = DashStyle.Solid;
            panLineD1.Enabled = false;
            circleLayout.Shapes.Add(panLineD1);

            LineShape panLineD2 = new LineShape(pan180.X, pan180.Y, pan180_2Center.X, pan180_2Center.Y);
            panLineD2.BorderColor = Color.Red;
            panLineD2.BorderWidth = borderSize;
            panLineD2.BorderStyle = DashStyle.Solid;
            panLineD2.Enabled = false;
            circleLayout.Shapes.Add(panLineD2);

            LineShape panLineC1 = new LineShape(pan180Center.X, pan180Center.Y, pan180_2Center.X, pan180_2Center.Y);
            panLineC1.BorderColor = Color.Red;
            panLineC1.BorderWidth = borderSize;
            panLineC1.BorderStyle = DashStyle.Solid;
            panLineC1.Enabled = false;
            circleLayout.Shapes.Add(panLineC1);

            LineShape panLineC2 = new LineShape(pan180.X, pan180.Y, pan180_2.X, pan180_2.Y);
            panLineC2.BorderColor = Color.Red;
            panLineC2.BorderWidth = borderSize;
            panLineC2.BorderStyle = DashStyle.Solid;
            panLineC2.Enabled = false;

            circleLayout.Shapes.Add(panLineC2);
            #endregion

            // Rings are added after the lines and paths, and the outermost ring last, because
            // loadMap reads the final shape as the outer ring.
            for (int i = 0; i <= numCircles; i++)
            {
                // Each ring is centred on the icon, with width and height equal to step × i.
                OvalShape tempCircle = new OvalShape((center.X - (radiusX /2 * i)), (center.Y - (radiusY /2 * i)), (radiusX * i), (radiusY * i));
                tempCircle.BorderColor = Color.Black;
                tempCircle.BackStyle = BackStyle.Opaque;
                tempCircle.BackColor = SystemColors.GradientInactiveCaption;
                tempCircle.BorderWidth = borderSize;
                tempCircle.BorderStyle = DashStyle.Dash;
                tempCircle.Enabled = false;
                circleLayout.Shapes.Add(tempCircle);
            }
            // Must follow the ring loop, since loadMap takes the last shape as the outer ring.
            loadMap();
            BELRINIXStatic.PTUpicBox.Invalidate();
            this.oldSize = Scanner.Size;
        }

        public void loadMap()
        {
            
            // Inside mode puts the icon on the shape container with the map; otherwise it goes
            // back on Scanner.
            if (mapInside)
            {
                circleLayout.Controls.Add(BELRINIXStatic.PTUpicBox);
            }
            else
            {
                Scanner.Controls.Add(BELRINIXStatic.PTUpicBox);
            }
            // The cast holds because createImage adds the outermost ring last.
            OvalShape outerCircle = ((OvalShape)(circleLayout.Shapes[circleLayout.Shapes.Count - 1]));
            StaticMap map = new StaticMap();
            map.Center = MiscSet.Default.lon + "," + MiscSet.Default.lad;
            map.Zoom = zoom;
            map.MapType = "satellite";
            map.Sensor = "false";
            // Cleared first, so no stale image remains when no map is loaded below.
            diagramPanel.BackgroundImage = null;

            // The map is skipped when twice the maximum distance is over 640 without Premium, or
            // over 1024 with it. Example: 400 gives 800, shown only with Premium.
            if ((BELRINIXStatic.getMaxDistance() * 2) > 640 && !(MiscSet.Default.Premium) || (BELRINIXStatic.getMaxDistance() * 2) > 1024 && MiscSet.Default.Premium)
            {
                showMap = false;
            }
            else
            {
                showMap = true;
            }
            if (showMap && MiscSet.Default.useMap)
            {
                if (mapInside)
                {
                    // Square map, twice the maximum distance per side, stretched into the outer
                    // ring.
                    map.Size = (BELRINIXStatic.getMaxDistance() * 2) + "x" + (BELRINIXStatic.getMaxDistance() * 2);
                    outerCircle.BackgroundImage = DownloadImage(map.ToUri().AbsoluteUri);

                    outerCircle.BackgroundImageLayout = ImageLayout.Stretch;
                
                }
                else
                {
                    // The outside map covers the whole diagram panel. The distance is scaled by
                    // the panel's half size over Scanner's half size less 50. Example: distance
                    // 200, panel height 456 and Scanner height 456 give about 449.
                    int height = (int)Math.Round(BELRINIXStatic.getMaxDistance() * ((diagramPanel.Height / 2)) / (((Scanner.Height - 50) / 2)) * 2);
                    int width = (int)Math.Round(BELRINIXStatic.getMaxDistance() * ((diagramPanel.Width / 2)) / (((Scanner.Width - 50) / 2)) * 2);
                    // If the panel-wide map is over the size limit, the call repeats in inside
                    // mode. That call then places the icon and fetches the smaller map.
                    if ((width > 640 && !(MiscSet.Default.Premium) || width > 1024 && MiscSet.Default.Premium))
                    {
                        mapInside = true;
                        loadMap();
                        
                    }
                    else
                    {
                        map.Size = width + "x" + height;
                        diagramPanel.BackgroundImage = DownloadImage(map.ToUri().AbsoluteUri);
                        diagramPanel.BackgroundImageLayout = ImageLayout.Stretch;
                    }

                }
            }
            // Rings are made transparent when the outer ring has a map or when the map sits behind
            // the panel. Otherwise they keep their opaque fill.
            foreach (Microsoft.VisualBasic.PowerPacks.Shape Shape in circleLayout.Shapes)
            {
                if (Shape.GetType() == typeof(OvalShape))
                {
                    if (outerCircle.BackgroundImage != null || !mapInside)
                    {
                        ((OvalShape)Shape).BackColor = Color.Transparent;
                    }
                    else
                    {
                        ((OvalShape)Shape).BackColor = SystemColors.GradientInactiveCaption;
                    }
                }
            }
            // Each call starts in outside mode.
            mapInside = false;

        }

        /// <summary>
        /// Takes in a address of a URL for an image and downloads it for use in the program
        /// </summary>
        /// <param name="_URL">Address of the URL</param>
        public Image DownloadImage(string _URL)
        {
            
            // Returns null on any failure, after writing the exception to the console. Callers
            // then end up with no background image.
            System.Drawing.Image _tmpImage = null;
            try
            {
                System.Net.HttpWebRequest _HttpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(_URL);

                _HttpWebRequest.AllowWriteStreamBuffering = true;
                _HttpWebRequest.UserAgent = "Mozilla/6.0 (compatible; MSIE 7.0; Windows NT 5.1)";

                _HttpWebRequest.Referer = "http://www.google.com/";
                // The request blocks the calling thread for up to 20 seconds.
                _HttpWebRequest.Timeout = 20000;

                using (System.Net.WebResponse _WebResponse = _HttpWebRequest.GetResponse())
                {
                    System.IO.Stream _WebStream = _WebResponse.GetResponseStream();

                    _tmpImage = System.Drawing.Image.FromStream(_WebStream);

                    _WebResponse.Close();
                }
            }
            catch (Exception _Exception)
            {
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
                return null;
            }
            return _tmpImage;
        }

        /// <summary>
        /// Calculates the X and Y for a supplied angle
        /// </summary>
        /// <param name="degrees">Degrees to be converted</param>
        /// <param name="radiusX">Radius X</param>
        /// <param name="radiusY">Radius Y</param>
        /// <param name="origin">Origin position (angle 0)</param>
        private System.Drawing.Point DegreesToXY(float degrees, float radiusX, float radiusY, System.Drawing.Point origin)
        {
            // 0° points right and angles turn counterclockwise on screen, because Sin is negated
            // for a downward Y axis. Example: 90°, radius 100, origin (200,200) gives (200,100).
            // The casts truncate toward zero.
            System.Drawing.Point xy = new System.Drawing.Point();
            double radians = degrees * Math.PI / 180;

            xy.X = (int)(Math.Cos(radians) * radiusX + origin.X);
            xy.Y = (int)(Math.Sin(-radians) * radiusY + origin.Y);

            return xy;
        }

        /// <summary>
        /// Enables start button based off input
        /// </summary>
        /// <param name="start">enables the button</param>
        public void couldStart(bool start)
        {
            StartButton.Enabled = start;
        }

        /// <summary>
        /// Sets an interval timer for the current path and sets the channel for the aim port
        /// </summary>
        public void setTimer()
        {
            // Does nothing to the countdown when no path is current; the diagram is still redrawn.
            if (BELRINIXStatic.CurrentPath != null)
            {
                if (BELRINIXStatic.GasFinderSerial.LivePort != null)
                {
                    // When a live port exists, the path name is parsed as the channel number, so a
                    // name that is not a whole number throws here.
                    BELRINIXStatic.GasFinderSerial.Channel_path = int.Parse(BELRINIXStatic.CurrentPath.PathName);
                }
                // Whole seconds only: a dwell of 90.7 s counts down from 90.
                countdown = (int)BELRINIXStatic.CurrentPath.DwellTime.TotalSeconds;
            }
            createImage();
        }

        public void updateUI(String message)
        {
            // Fields used are 1 (PPMM), 2 (R²), 4 (light) and 7 (status text). Numbers are parsed
            // with the invariant culture, so '.' is the decimal mark, and a message with fewer
            // than eight fields throws.
            string[] messages = message.Split(',', '*');
            // A reading is stored on the selected path only while scanning.
            if (BELRINIXStatic.IsScanning && PathCbo.Items.Count > 0)
            {
                ((Path)PathCbo.SelectedItem).addData(messages);
            }
            DataTable er = stat.errorInfo;
            DataRow row = er.NewRow();
            row[0] = messages[7];
            row[1] = System.DateTime.Now;
            // The newest status row goes to the top, and the table is handed back to the status
            // form.
            er.Rows.InsertAt(row, 0);
            stat.errorInfo = er;

            double light = Double.Parse(messages[4],CultureInfo.InvariantCulture);
            // Values above the bar maximum (16000 here) fill the bar. Convert.ToInt32 rounds to
            // the nearest integer, and halves go to even, so 1234.5 gives 1234.
            if (light > lightBar.Maximum)
            {
                lightBar.Value = lightBar.Maximum;
            }
            else
            {
                lightBar.Value = Convert.ToInt32(light);
            }
            // The custom text always shows the unclamped value.
            lightBar.CustomText = "Light : " + light;

            double ppm = Double.Parse(messages[1],CultureInfo.InvariantCulture);
            // The PPMM bar saturates at its maximum of 20000.
            if (ppm > ppmBar.Maximum)
            {
                ppmBar.Value = ppmBar.Maximum;
            }
            else
            {
                ppmBar.Value = Convert.ToInt32(ppm);
            }
            ppmBar.CustomText = "PPMM : " + ppm;
            
            double r2 = double.Parse(messages[2],CultureInfo.InvariantCulture);
            if (r2 > r2bar.Maximum)
            {
                r2bar.Value = r2bar.Maximum;
            }
            else
            {
                r2bar.Value = Convert.ToInt32(r2);
            }
            r2bar.CustomText = "R² : " + r2;
            if (PathCbo.SelectedItem != null)
            {
                // Passes the selected path's reflector limits on to the coordinates form.
                controlSystem.setVal(
                    (int)(((Path)PathCbo.SelectedItem).getReflector().MinLight), 
                    (int)(((Path)PathCbo.SelectedItem).getReflector().MaxLight),
                    (int)(((Path)PathCbo.SelectedItem).getReflector().R2));
            
                // Strict bounds: light exactly at the minimum or maximum shows red.
                if (lightBar.Value > (int)(((Path)PathCbo.SelectedItem).getReflector().MinLight)
                        && lightBar.Value < (int)(((Path)PathCbo.SelectedItem).getReflector().MaxLight))
                {
                    lightBar.ForeColor = Color.Lime;
                }
                else
                {
                    lightBar.ForeColor = Color.Red;
                }
                // The R² threshold is truncated to int before the comparison.
                if (r2bar.Value > (int)(((Path)PathCbo.SelectedItem).getReflector().R2))
                {
                    r2bar.ForeColor = Color.Lime;
                }
                else
                {
                    r2bar.ForeColor = Color.Red;
                }
            }
            // Laser state and the latest light and R² values go to the coordinates form on every
            // reading.
            controlSystem.enableLaser(BELRINIXStatic.GasFinderSerial.FeedBack);
            controlSystem.progVal(Convert.ToInt32(light), double.Parse(messages[2], CultureInfo.InvariantCulture));


        }

        /// <summary>
        /// Directs the BELRINIX to move towards the current path and shows its dwell time
        /// </summary>
        public void switchTarget()
        {
            // The BELRINIX does not move while path setup is open. StartButton_Click closes that window
            // when scanning starts.
            if (!pathSetup.Visible)
            {
                BELRINIXStatic.moveBELRINIX(BELRINIXStatic.CurrentPath, true);
            }
            // Adds the dwell to the minimum DateTime so HH:mm:ss shows it as a clock. Dwells of a
            // day or more wrap: 90000 s shows 01:00:00.
            DateTime when = new DateTime().AddSeconds(BELRINIXStatic.CurrentPath.DwellTime.TotalSeconds);
            TimerTextBox.Text = when.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Fires when the main window is resized
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event receives</param>
        private void BELRINIXInterface_Resize(object sender, EventArgs e)
        {
            // Auto scaling can resize the form inside InitializeComponent, before the diagram
            // exists; the constructor draws it once it does.
            if (circleLayout == null)
            {
                return;
            }
            // Makes Scanner a square whose side is the smaller panel dimension, centred in the
            // panel. Example: 708×456 gives 456×456 at Left 126, Top 0.
            Scanner.Size = new System.Drawing.Size(diagramPanel.Width, diagramPanel.Height);
            if (Scanner.Size.Width > Scanner.Size.Height)
            {
                Scanner.Size = new System.Drawing.Size((Scanner.Size.Height), (Scanner.Size.Height));
            }
            if (Scanner.Size.Height > Scanner.Size.Width)
            {
                Scanner.Size = new System.Drawing.Size((Scanner.Size.Width), (Scanner.Size.Width));
            }
            Scanner.Top = (diagramPanel.Height / 2) - (Scanner.Height / 2);
            Scanner.Left = (diagramPanel.Width / 2) - (Scanner.Width / 2);
            
            // Rings and lines are in pixels, so every resize redraws them.
            createImage();
        }

        /// <summary>
        /// Starts the BELRINIX scanning process or pauses the BELRINIX, depending on the state of the start button
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event recieves</param>
        private void StartButton_Click(object sender, EventArgs e)
        {
            // The button text doubles as the scanning state.
            if (StartButton.Text.Equals("Start"))
            {
                // The laser is turned off before the BELRINIX is sent to the selected path.
                controlSystem.turnOffLaser();
                // Moves focus off the button and combo.
                timeLabel.Focus();


                BELRINIXStatic.CurrentPath = ((Path)PathCbo.SelectedItem);
                

                BELRINIXStatic.moveBELRINIX(BELRINIXStatic.CurrentPath, false);
                BELRINIXStatic.GasFinderSerial.startScan();
                // Loads the countdown for the first path before the DwellTime tick starts
                // counting.
                setTimer();
                createImage();
                startTime = DateTime.Now;

                ElapsedTime.Start();
                StartButton.Text = "Stop";
                // Sets IsScanning, which DwellTime_Tick requires, and locks path editing and
                // selection.
                enabler(true);
                if (pathSetup.Visible)
                {
                    pathSetup.Close();
                }

            }
            else
            {
                timeLabel.Focus();
                StartButton.Text = "Start";
                // Clearing the countdown does not matter for the next Start, because setTimer
                // reloads it.
                countdown = 0;
                BELRINIXStatic.CurrentPath.changeColor();
                // Shows the full dwell of the current path again.
                DateTime when = new DateTime().AddSeconds(BELRINIXStatic.CurrentPath.DwellTime.TotalSeconds);
                TimerTextBox.Text = when.ToString("HH:mm:ss");
                createImage();
                enabler(false);
                ElapsedTime.Stop();
                elapsedTimeLlabel.Text = "Elapsed time: ";
                // The live aim window is closed when scanning stops; its button is hidden by
                // enabler(false).
                if (BELRINIXControlForm.Visible)
                {
                    BELRINIXControlForm.Close();
                }
            }
        }

        /// <summary>
        /// Path editing and selection are locked, and Aim is shown, exactly while scanning.
        /// </summary>
        public void enabler(bool setting)
        {
            pathBtn.Enabled = !setting;
            PathCbo.Enabled = !setting;
            aimBtn.Visible = setting;
            BELRINIXStatic.IsScanning = setting;
        }

        private void DwellTime_Tick(object sender, EventArgs e)
        {
            // The timer ticks from start-up. It only counts while a path is current, the BELRINIX has
            // stopped moving and scanning is on, so travel time is not taken out of the dwell.
            if (BELRINIXStatic.CurrentPath != null && !BELRINIXStatic.IsMoving && BELRINIXStatic.IsScanning)
            {
                // With a dwell of 3, the ticks show 2, 1 and 0, and the fourth tick moves on.
                if (countdown > 0)
                {
                    countdown -= 1;
                    DateTime when = new DateTime().AddSeconds(countdown);
                    TimerTextBox.Text = when.ToString("HH:mm:ss");
                }
                else
                {
                    // The order matters: the next path is selected first, then aimed at, then its
                    // countdown is loaded.
                    getNextPath();
                    switchTarget();
                    setTimer();
                }
            }
        }

        #region Interface Elements

        private void PathCbo_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are swallowed so the path only changes through the dropdown, since every
            // change moves the BELRINIX.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each menu button shows its owned window and restores it if it was minimised.
        /// </summary>
        private void settingBtn_Click(object sender, EventArgs e)
        {
            settings.Show();
            if (settings.Visible)
            {
                settings.WindowState = FormWindowState.Normal;
            }
        }

        private void pathBtn_Click(object sender, EventArgs e)
        {
            // The shared coordinates object is assigned again before path setup is shown.
            pathSetup.coord = controlSystem;
            pathSetup.Show();
            if (pathSetup.Visible)
            {
                pathSetup.WindowState = FormWindowState.Normal;
            }
        }

        private void statusBtn_Click(object sender, EventArgs e)
        {
            stat.Show();
            if (stat.Visible)
            {
                stat.WindowState = FormWindowState.Normal;
            }
        }

        private void comBtn_Click(object sender, EventArgs e)
        {
            comlink.Show();
            if (comlink.Visible)
            {
                comlink.WindowState = FormWindowState.Normal;
            }
        }
        #endregion

        private void PathCbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo index 0 is PathList[1], the first real path. Choosing it sends the BELRINIX
            // home before switchTarget aims at the path.
            if (PathCbo.SelectedIndex == 0)
            {
                BELRINIXStatic.moveBELRINIX(BELRINIXStatic.PathList[0], false);
            }
            // The auto-aim check runs before CurrentPath changes.
            BELRINIXControlForm.coord.autoAimCheck();
            BELRINIXStatic.CurrentPath = (Path)PathCbo.SelectedItem;
            // Shows raw seconds; switchTarget below replaces this with the HH:mm:ss form.
            TimerTextBox.Text = ((Path)PathCbo.SelectedItem).DwellTime.TotalSeconds.ToString();
            BELRINIXControlForm.coord.setValues();
            switchTarget();

        }

        private void aimBtn_Click(object sender, EventArgs e)
        {
            BELRINIXControlForm.coord = controlSystem;
            BELRINIXControlForm.Show();
            controlSystem.setValues();
            if (BELRINIXControlForm.Visible)
            {
                BELRINIXControlForm.WindowState = FormWindowState.Normal;
            }
        }

        private void graphBtn_Click(object sender, EventArgs e)
        {
            chartForm.Show();
            // Paths are reloaded each time the chart window is shown.
            chartForm.loadPaths();
            if (chartForm.Visible)
            {
                chartForm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Fires when the form closes
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event receives</param>
        private void BELRINIXInterface_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and leaves everything running.
            DialogResult result = MessageBox.Show("Are you sure you want to close this program", "Closing", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes)
            {

                // The laser is turned off before the serial links close. All four settings groups
                // are saved, and the database connection is closed if open.
                controlSystem.turnOffLaser();
                BELRINIXStatic.GasFinderSerial.systemClose();
                BELRINIXStatic.BelrinixSerial.systemClose();
                BELRINIXSettings.Default.Save();
                Log.Default.Save();
                MiscSet.Default.Save();
                Properties.Reflector.Default.Save();
                if (BELRINIXStatic.SqlCon != null)
                {
                    if (BELRINIXStatic.SqlCon.State == ConnectionState.Open)
                    {
                        BELRINIXStatic.SqlCon.Close();
                    }
                }
                DwellTime.Stop();
                // Ends the message loop of this thread.
                Application.ExitThread();
            }
            else
            {
                e.Cancel = true;
            }
            
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            // Draws the check-state icon over the box area of the two connection check boxes; the
            // sender must be a WinForms CheckBox.
            if (((System.Windows.Forms.CheckBox)sender).Checked)
            {
                e.Graphics.DrawIcon(checkBoxIcon[1], -5, 0);
            }
            else
            {
                e.Graphics.DrawIcon(checkBoxIcon[0], -6, 0);
            }
        }

        private void Reset_Click(object sender, EventArgs e)
        {
            // Puts the icon back at the centre of Scanner and redraws around it.
            BELRINIXStatic.PTUpicBox.Location = new System.Drawing.Point((Scanner.Width / 2) - (BELRINIXStatic.PTUpicBox.Width / 2), (Scanner.Height / 2) - (BELRINIXStatic.PTUpicBox.Height / 2));
            createImage();
        }

        private void settingBtn_Enter(object sender, EventArgs e)
        {
            settingBtn.ForeColor = Color.Black;
        }

        private void ElapsedTime_Tick(object sender, EventArgs e)
        {
            // Hours come from TotalHours, so runs past a day keep counting: 25 h shows 25:00:00.
            TimeSpan temp = DateTime.Now.Subtract(startTime);
            elapsedTimeLlabel.Text = "Elapsed time: " + String.Format("{0:00}:{1:00}:{2:00}", (int)temp.TotalHours, temp.Minutes, temp.Seconds);
        }
    }
}
