using System.Windows.Forms;
using BELRINIX.Misc;
using BELRINIX.Forms;

namespace BELRINIX.Connection
{
    /// <summary>
    /// Connection to the belrinix class that handles the spinner for when the belrinix is scanning
    /// and handles adding data to the interface
    /// </summary>
    class belrinixConnection : ConnectionParent
    {
        string message;
        private GearSlackInfo gearInfo;
        Spinner moving = new Spinner();

        /// <summary>
        /// Initialize the connection
        /// </summary>
        /// <param name="owner"></param>
        public belrinixConnection(Interface owner)
        {
            Owner = owner;
        }

        public GearSlackInfo GearInfo
        {
            get { return gearInfo; }
            set { gearInfo = value; }
        }

        public override bool setup(string comName, int baudRate)
        {
            bool allIsWell = base.setup(comName, baudRate);
            BELRINIXStatic.clearMoves();
            LivePort.NewLine = "\r\n";
            // The query string is sent right after the port opens so the head reports its limits,
            // speeds and positions. That fills BELRINIXStatic before any movement.
            sendMessage("EE FT V PN PX TN TX PR TR PH TH PM TM WT WP PA TA PB TB PU PL TU TL PS TS PP TP");
            return allIsWell;
        }

        public override void AddData()
        {
            // Replies are read one at a time up to CR LF while the port is open. A parse failure is
            // swallowed so reading continues; a failed read closes the port, which ends the loop.
            LivePort.NewLine = "\r\n";
            while (LivePort.IsOpen)
            {
                try
                {
                    message = LivePort.ReadLine();
                    if (message.Length == 0)
                    {
                        // A lost link reads as empty lines under Mono; the port then cannot say
                        // what waits, and the IOException closes it below.
                        int waiting = LivePort.BytesToRead;
                    }
                    // Appending at Count is the same as Add. It keeps a full history of received
                    // lines for the comms view.
                    ComLink.BELRINIXRecieve.Insert(ComLink.BELRINIXRecieve.Count, message);
                    BELRINIXStatic.updateBELRINIXStatic(message);

                    if (Owner.InvokeRequired)
                    {
                        Owner.Invoke(fillUIDel);
                    }
                }
                catch (System.IO.IOException)
                {
                    LivePort.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// handles the spinner as the BELRINIX moves and updates the color of the belrinix check
        /// box when the belrinix is connected
        /// </summary>
        public override void fillUI()
        {
            // Fields are split on commas and on '*', so a trailing checksum becomes its own
            // element and only the first field is used to pick the action.
            string[] fields = message.Split(new char[] { ',','*' });

            switch (fields[0].Trim())
            {
                // An "S" line shows the spinner and an "A" line hides it. Every other line leaves
                // it as it is.
                case "S":
                    moving.Show(); break;
                case "A":
                    if (moving != null)
                    {
                        moving.Hide();
                    }
                    break;
                case "PP":
                    // The cast to int drops the fraction of the current position before it is
                    // handed to the slack tracker. GearInfo has to be set before any "PP" or "TP"
                    // line arrives.
                    GearInfo.gearSlackTracking(BELRINIXStatic.PanDirection, (int)BELRINIXStatic.CurrentPan);
                    break;
                case "TP":
                    GearInfo.gearSlackTracking(BELRINIXStatic.TiltDirection, (int)BELRINIXStatic.CurrentTilt);
                    break;
                case "PN":
                case "PX":
                    // A new pan range gives the diagram's wedge a new width.
                    Owner.createImage();
                    break;
            }
            // The check box is set on every line, so it marks any traffic from the head and not
            // only a particular reply.
            Owner.belrinixCBox.Checked = true;
        }

        public void sendMessage(string message)
        {
            if (LivePort != null && message.Equals("") == false && LivePort.IsOpen == true)
            {
                message = message.Trim();
                // A trailing space is added to each command once surrounding whitespace is trimmed.
                message = message + " ";
                LivePort.WriteLine(message);
                ComLink.BELRINIXSend.Insert(ComLink.BELRINIXSend.Count, message);
            }
        }
    }
}
