namespace BELRINIX.Connection
{
    #region Imports
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Threading;
    #endregion Imports

    /// <summary>
    /// The class where most of the serial com methods are placed.
    /// This is use by all classes that want to communicate with a BELRINIX unit.
    /// </summary>
    public class ConnectionParent
    {
        #region Variables

        //Variables
        private SerialPort livePort;

        private Thread liveThread;

        private Interface owner;

        public AddDataDelegate addDataDel;

        public fillUIDelegate fillUIDel;

        private bool isSetup;

        #endregion Variables
        #region Methods

        #region Getter/Setters

        public SerialPort LivePort
        {
            get { return this.livePort; }
            set { this.livePort = value; }
        }

        public Thread LiveThread
        {
            get { return this.liveThread; }
            set { this.liveThread = value; }
        }

        public Interface Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public bool IsSetup
        {
            get { return isSetup; }
            set { isSetup = value; }
        }

        #endregion Getter/Setters

        #region Constructor

        public ConnectionParent()
        {
        }

        public ConnectionParent(Interface owner)
        {
            Owner = owner;
        }

        #endregion Constructor

        /// <summary>
        /// Connect to the specified comPort
        /// </summary>
        public virtual Boolean setup(string comName, int baudRate)
        {
            // Any earlier port and thread are closed first so they are not left running after
            // being replaced.
            bool allIsWell = false;
            systemClose();
            isSetup = true;
            livePort = new SerialPort();
            this.livePort.PortName = comName;
            this.livePort.BaudRate = baudRate;
            // Reads and writes that take longer than 500 ms throw TimeoutException.
            this.livePort.ReadTimeout = 500;
            this.livePort.WriteTimeout = 500;
            allIsWell = this.connect();
            // The measurement thread is started only when the port opened.
            if (allIsWell)
                startMeasurement();
            return allIsWell;
        }

        /// <summary>
        /// Closes the connection with the BELRINIX unit and aborts threads that are running on the background
        /// </summary>
        public virtual void systemClose()
        {
            if (this.livePort != null && this.livePort.IsOpen)
            {
                this.livePort.Close();
            }
            if (liveThread != null && liveThread.IsAlive)
            {
                // Abort raises ThreadAbortException inside the worker thread wherever it is
                // running.
                liveThread.Abort();
            }
        }

        /// <summary>
        /// Connect to a BELRINIX unit
        /// </summary>
        public Boolean connect()
        {
            bool allIsWell = false;
            try
            {
                this.livePort.Open(); //Creates a connection to the specified COMPort
                allIsWell = true;
            }
            catch (Exception)
            {
                //If the COM port could not be opened, an error is shown
                MessageBox.Show("The " + this.livePort.PortName + " port could not be opened. Please check if it is available and not being used by another program", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clears up after a failed open; it only closes the port if it is open.
                systemClose();
            }
            return allIsWell;
        }

        public virtual void startMeasurement()
        {
            // Both delegates are assigned before Start, so they are set by the time the worker
            // thread runs.
            liveThread = new Thread(new ThreadStart(this.AddData));
            this.addDataDel = new AddDataDelegate(this.AddData);
            this.fillUIDel = new fillUIDelegate(this.fillUI);
            liveThread.Start();
        }

        /// <summary>
        /// Runs on liveThread and does nothing here; subclasses override it. Work that touches the
        /// UI should go through fillUIDel.
        /// </summary>
        public virtual void AddData()
        {
        }

        public delegate void AddDataDelegate();

        public virtual void fillUI()
        {}

        public delegate void fillUIDelegate();

        #endregion Methods
    }
}
