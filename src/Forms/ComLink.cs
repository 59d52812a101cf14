using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using BELRINIX.Controls;
using BELRINIX.Misc;

namespace BELRINIX.Forms
{
    /// <summary>
    /// Class that can display data transferred between software and serial ports.
    /// Has command fields for inputting new data to send to devices.
    /// </summary>
    public class ComLink : Form
    {
        ///////////////////////////////////////////////////////////////////
        /// Public Static Properties 
        //////////////////////////////////////////////////////////////////
        #region Public Static Properties
        /// <summary>
        /// Object that contains a list of strings that represent data transferred
        /// to and from gasfinder
        /// </summary>
        public static GenericList<string> GasFinderRecieve
        {
            // The list is static, so every ComLink instance reads the same list. A set replaces it
            // for all of them, and the next tick shows the new list.
            get
            {
                return GasFinderRecieveData;
            }
            set
            {
                GasFinderRecieveData = value;
            }
        }

        /// <summary>
        /// Object that contains list of strings that represent data transferred
        /// to and from serial connection BELRINIX
        /// </summary>
        public static GenericList<string> BELRINIXSend
        {
            get
            {
                return BELRINIXSendData;
            }
            set
            {
                BELRINIXSendData = value;
            }
        }

        /// <summary>
        /// Object that contains list of strings that represent data transferred
        /// to and from BELRINIX
        /// </summary>
        public static GenericList<string> BELRINIXRecieve
        {
            get
            {
                return BELRINIXRecieveData;
            }
            set
            {
                BELRINIXRecieveData = value;
            }
        }
        #endregion

        ///////////////////////////////////////////////////////////////////
        /// Member Variables
        //////////////////////////////////////////////////////////////////


        // only a static variable now. This may need to be changed if, for some reason,
        // there were to exist more than one of this form at a given time.
        static GenericList<string> GasFinderRecieveData = new GenericList<string>();
        static GenericList<string> BELRINIXSendData = new GenericList<string>();
        static GenericList<string> BELRINIXRecieveData = new GenericList<string>();

        /// <summary>
        /// These flags are true only while the matching scroll bar is being tracked. They are set
        /// from e.Tracking in the Scroll handlers.
        /// </summary>
        bool BELRINIXScroll = false;
        bool GFScroll = false;


        // UI Components
        private IContainer components;
        private BELRINIX.Controls.ListBox BelrinixRecieve;
        private BELRINIX.Controls.ListBox BelrinixSend;
        private BELRINIX.Controls.ListBox GFRecieve;
        private Label label1;
        private Label label2;
        private Label label4;
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and the handler can set
        /// DataSource directly. The 1000 ms interval gives one refresh per second.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        private TextBox CommandLine;
        private BELRINIX.Controls.Button SendCommand;
        private TextBox commandLineGF;
        private BELRINIX.Controls.Button SendGFCommand;
        private BELRINIX.Controls.Button ShowCommands;


        /// <summary>
        /// The components container owns refreshTimer, so disposing it here also disposes the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComLink));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.CommandLine = new System.Windows.Forms.TextBox();
            this.commandLineGF = new System.Windows.Forms.TextBox();
            this.ShowCommands = new BELRINIX.Controls.Button();
            this.SendGFCommand = new BELRINIX.Controls.Button();
            this.SendCommand = new BELRINIX.Controls.Button();
            this.GFRecieve = new BELRINIX.Controls.ListBox();
            this.BelrinixSend = new BELRINIX.Controls.ListBox();
            this.BelrinixRecieve = new BELRINIX.Controls.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(251, 31);
            this.label1.TabIndex = 4;
            this.label1.Text = "Received from BELRINIX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(411, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 31);
            this.label2.TabIndex = 5;
            this.label2.Text = "Sent to BELRINIX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 263);
            this.label4.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(323, 31);
            this.label4.TabIndex = 7;
            this.label4.Text = "Received from GasFinder";
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // CommandLine
            // 
            this.CommandLine.Location = new System.Drawing.Point(17, 218);
            this.CommandLine.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.CommandLine.Name = "CommandLine";
            this.CommandLine.Size = new System.Drawing.Size(277, 38);
            this.CommandLine.TabIndex = 2;
            this.CommandLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommandLine_KeyDown);
            // 
            // commandLineGF
            // 
            this.commandLineGF.Location = new System.Drawing.Point(17, 503);
            this.commandLineGF.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.commandLineGF.Name = "commandLineGF";
            this.commandLineGF.Size = new System.Drawing.Size(493, 38);
            this.commandLineGF.TabIndex = 5;
            this.commandLineGF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.commandLineGF_KeyDown);
            // 
            // ShowCommands
            // 
            this.ShowCommands.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.ShowCommands.Location = new System.Drawing.Point(526, 215);
            this.ShowCommands.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.ShowCommands.Name = "ShowCommands";
            this.ShowCommands.Size = new System.Drawing.Size(200, 43);
            this.ShowCommands.TabIndex = 8;
            this.ShowCommands.Text = "Help";
            this.ShowCommands.UseVisualStyleBackColor = true;
            this.ShowCommands.Click += new System.EventHandler(this.ShowCommands_Click);
            // 
            // SendGFCommand
            // 
            this.SendGFCommand.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.SendGFCommand.Location = new System.Drawing.Point(526, 500);
            this.SendGFCommand.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.SendGFCommand.Name = "SendGFCommand";
            this.SendGFCommand.Size = new System.Drawing.Size(200, 43);
            this.SendGFCommand.TabIndex = 6;
            this.SendGFCommand.Text = "Send to GF";
            this.SendGFCommand.UseVisualStyleBackColor = true;
            this.SendGFCommand.Click += new System.EventHandler(this.SendGFCommand_Click);
            // 
            // SendCommand
            // 
            this.SendCommand.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.SendCommand.Location = new System.Drawing.Point(310, 215);
            this.SendCommand.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.SendCommand.Name = "SendCommand";
            this.SendCommand.Size = new System.Drawing.Size(200, 43);
            this.SendCommand.TabIndex = 3;
            this.SendCommand.Text = "Send to BELRINIX";
            this.SendCommand.UseVisualStyleBackColor = true;
            this.SendCommand.Click += new System.EventHandler(this.SendCommand_Click);
            // 
            // GFRecieve
            // 
            this.GFRecieve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.GFRecieve.FormattingEnabled = true;
            this.GFRecieve.HorizontalScrollbar = true;
            this.GFRecieve.ItemHeight = 31;
            this.GFRecieve.Location = new System.Drawing.Point(17, 301);
            this.GFRecieve.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.GFRecieve.Name = "GFRecieve";
            this.GFRecieve.ScrollAlwaysVisible = true;
            this.GFRecieve.Size = new System.Drawing.Size(709, 188);
            this.GFRecieve.TabIndex = 4;
            this.GFRecieve.Scroll += new BELRINIX.Controls.ListBox.ImprovedListBoxDelegate(this.GFRecieve_Scroll);
            this.GFRecieve.Enter += new System.EventHandler(this.Enter);
            this.GFRecieve.Leave += new System.EventHandler(this.Leave);
            // 
            // BelrinixSend
            // 
            this.BelrinixSend.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.BelrinixSend.FormattingEnabled = true;
            this.BelrinixSend.ItemHeight = 31;
            this.BelrinixSend.Location = new System.Drawing.Point(417, 47);
            this.BelrinixSend.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.BelrinixSend.Name = "BelrinixSend";
            this.BelrinixSend.ScrollAlwaysVisible = true;
            this.BelrinixSend.Size = new System.Drawing.Size(309, 157);
            this.BelrinixSend.TabIndex = 1;
            this.BelrinixSend.Enter += new System.EventHandler(this.Enter);
            this.BelrinixSend.Leave += new System.EventHandler(this.Leave);
            // 
            // BelrinixRecieve
            // 
            this.BelrinixRecieve.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.BelrinixRecieve.FormattingEnabled = true;
            this.BelrinixRecieve.ItemHeight = 31;
            this.BelrinixRecieve.Location = new System.Drawing.Point(17, 47);
            this.BelrinixRecieve.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.BelrinixRecieve.Name = "BelrinixRecieve";
            this.BelrinixRecieve.ScrollAlwaysVisible = true;
            this.BelrinixRecieve.Size = new System.Drawing.Size(384, 157);
            this.BelrinixRecieve.TabIndex = 0;
            this.BelrinixRecieve.Scroll += new BELRINIX.Controls.ListBox.ImprovedListBoxDelegate(this.BelrinixRecieve_Scroll);
            this.BelrinixRecieve.Enter += new System.EventHandler(this.Enter);
            this.BelrinixRecieve.Leave += new System.EventHandler(this.Leave);
            // 
            // ComLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(739, 552);
            this.Controls.Add(this.ShowCommands);
            this.Controls.Add(this.commandLineGF);
            this.Controls.Add(this.SendGFCommand);
            this.Controls.Add(this.CommandLine);
            this.Controls.Add(this.SendCommand);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.GFRecieve);
            this.Controls.Add(this.BelrinixSend);
            this.Controls.Add(this.BelrinixRecieve);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MaximizeBox = false;
            this.Name = "ComLink";
            this.Text = "Com Port Data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComLink_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        ///////////////////////////////////////////////////////////////////
        /// Public Methods
        //////////////////////////////////////////////////////////////////

        /// <summary>
        /// Constructs a new ComLink object via initializing components.
        /// Sets the cursor and fills the lists with the stored data.
        /// </summary>
        public ComLink()
        {
            InitializeComponent();
            this.Cursor = BELRINIXStatic.CreateCursor();
            // The lists are bound in the constructor so stored data shows at once, instead of
            // after the first one-second tick.
            BelrinixRecieve.DataSource = BELRINIXRecieveData.ToList();
            BelrinixSend.DataSource = BELRINIXSendData.ToList();
            GFRecieve.DataSource = GasFinderRecieveData.ToList();
        }

        /// <summary>
        /// Clears the data stored in the GasFinderRecieve data list
        /// </summary>
        public static void clearList()
        {
            // Only the GasFinder list is cleared; the BELRINIX lists keep their data. The change
            // appears at the next tick, unless that list's scroll bar is being dragged.
            GasFinderRecieveData.Clear();
        }


        ///////////////////////////////////////////////////////////////////
        /// Event Handlers
        //////////////////////////////////////////////////////////////////


        /// <summary>
        /// When the send Command button is clicked, the data
        /// will be sent to the BELRINIX serial port device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendCommand_Click(object sender, EventArgs e)
        {
            // The text is sent as typed and the box is not cleared, so the same command can be
            // sent again.
            BELRINIXStatic.BelrinixSerial.sendMessage(CommandLine.Text);
        }

        /// <summary>
        /// When the form is exited,the form will get hidden from sight 
        /// until it is reopened again by the user. When it closes for real,
        /// the timer is stopped.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComLink_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user only hides this instance and cancels the close, so it can be
            // shown again without rebuilding it. Any other close, such as the owner closing or the
            // program exiting, goes through and stops the timer.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
            }
            else
                this.refreshTimer.Stop();
        }

        /// <summary>
        /// When the form refresh timer ticks, all data in the component
        /// lists will be updated on screen. It will also scroll each
        /// component list to its last entry.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // While the user is dragging this list's scroll bar, rebinding and jumping to the last
            // entry are skipped so the view does not move under the thumb. BelrinixSend has no Scroll
            // handler, so it is always rebound and scrolled to the end.
            if (!BELRINIXScroll)
            {
                // I need to use .ToList() to change the data structure. This will
                // force the update.
                BelrinixRecieve.DataSource = BELRINIXRecieveData.ToList();
                // Setting TopIndex to Count - 1 puts the newest entry at the top of the visible
                // area. For example, with 40 entries, index 39 is shown.
                BelrinixRecieve.TopIndex = BelrinixRecieve.Items.Count - 1;
            }

            BelrinixSend.DataSource = BELRINIXSendData.ToList();
            BelrinixSend.TopIndex = BelrinixSend.Items.Count - 1;

            if (!GFScroll)
            {
                GFRecieve.DataSource = GasFinderRecieveData.ToList();
                GFRecieve.TopIndex = GFRecieve.Items.Count - 1;
            }

            // All three lists are repainted on every tick, including a list whose rebinding was
            // skipped because its scroll bar was being dragged.
            GFRecieve.Invalidate();
            BelrinixRecieve.Invalidate();
            BelrinixSend.Invalidate();
        }


        /// <summary>
        /// When the BELRINIX receive box is scrolled, its boolean
        /// indicator follows whether the user is tracking the scroll bar
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void BelrinixRecieve_Scroll(object Sender, BELRINIX.Controls.ListBox.ImprovedListBoxArgs e)
        {
            BELRINIXScroll = e.Tracking;
        }

        /// <summary>
        /// When the Gasfinder receive box is scrolled, its boolean
        /// indicator follows whether the user is tracking the scroll bar
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void GFRecieve_Scroll(object Sender, BELRINIX.Controls.ListBox.ImprovedListBoxArgs e)
        {
            GFScroll = e.Tracking;
        }

        /// <summary>
        /// When the enter button is pressed with focus on the BELRINIX
        /// textbox it acts like pressing the sendmessage button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandLine_KeyDown(object sender, KeyEventArgs e)
        {
            // This sends the same text as the button; the box keeps its contents.
            if (e.KeyCode == Keys.Enter)
                BELRINIXStatic.BelrinixSerial.sendMessage(CommandLine.Text);
        }

        /// <summary>
        /// When the sendGFCommand button is clicked, the data
        /// will be sent to the GasFinder serial port device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendGFCommand_Click(object sender, EventArgs e)
        {
            BELRINIXStatic.GasFinderSerial.sendMessage(commandLineGF.Text);
        }

        /// <summary>
        /// When the enter button is pressed with focus on the GF
        /// textbox it acts like pressing the sendGFmessage button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commandLineGF_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                BELRINIXStatic.GasFinderSerial.sendMessage(commandLineGF.Text);
        }

        /// <summary>
        /// Function sets the listbox background color to a special color
        /// when the specific listbox component receives focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Enter(object sender, EventArgs e)
        {
            // The cast assumes the sender is a BELRINIX.Controls.ListBox. This handler is wired only to
            // the three list boxes.
            BELRINIX.Controls.ListBox box = (BELRINIX.Controls.ListBox)sender;
            box.BackColor = SystemColors.GradientActiveCaption;
        }

        /// <summary>
        /// Function reverts back to original and previous color of the 
        /// listbox component
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Leave(object sender, EventArgs e)
        {
            BELRINIX.Controls.ListBox box = (BELRINIX.Controls.ListBox)sender;
            // This always sets White rather than restoring whatever color the box had before.
            box.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Directs user to a pdf file of BELRINIX command reference list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowCommands_Click(object sender, EventArgs e)
        {
            // The relative path is resolved against the process's current directory. The file
            // opens in whatever application is associated with .pdf files.
            System.Diagnostics.Process.Start(@"Resources/BELRINIX-manual-CommandReference.pdf");
        }
    }
}
