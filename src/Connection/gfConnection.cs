using System;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using BELRINIX.Misc;
using BELRINIX.Forms;
using System.Collections.Generic;
using System.Globalization;
using BELRINIX.Properties;
using MySql.Data.MySqlClient;

namespace BELRINIX.Connection
{
    /// <summary>
    /// Handles the connection to the gasfinder and controlls logging for
    /// the gasfinder system
    /// </summary>
    class gfConnection : ConnectionParent
    {
        StreamWriter fileWriter;
        String logName;
        private DateTime newFileTime = DateTime.Now;
        int channel_path;
        List<AnalyseParent> analyse;
        bool feedBack;
        string currentMessage;
        int dbID;

        public List<AnalyseParent> Analyse
        {
            get { return analyse; }
            set { analyse = value; }
        }

        public bool FeedBack
        {
            get { return feedBack; }
            set { feedBack = value; }
        }

        public int DbID
        {
            get { return dbID; }
            set { dbID = value; }
        }

        //this is how to update the UI to change the reflector
        public delegate void refDelegate();
        public refDelegate refDel;

        /// <summary>
        /// Initialize the connection
        /// </summary>
        /// <param name="owner">The interface class on whos thread the additions need take place</param>
        public gfConnection(Interface owner)
        {
            Analyse = new List<AnalyseParent>();
            Owner = owner;
        }

        /// <summary>
        /// Intialize the connection and leave the owner unset, this should only be called by the test program
        /// </summary>
        public gfConnection()
        {
            Analyse = new List<AnalyseParent>();
        }

        public int Channel_path
        {
            get { return channel_path; }
            set { channel_path = value; }
        }

        // Setup the comm port
        public bool setup(string comName, int baudRate, string machine)
        {            
            return base.setup(comName, baudRate);
        }

        // create the separate log files for the separate machines
        public void startScan()
        {
            // In "Both" mode the setup row has to be resolved before any database logging, so that
            // DbID refers to it.
            if(Log.Default.logType.Equals("Both"))
            {
                getSetupID();
            }

            // The file name comes from newFileTime, which is set when the object is built. A later
            // startScan reuses the same name unless rotation has moved it on.
            logName = Log.Default.currentProjectFolder + "GasFinder " + newFileTime.ToString("MMddyyyy HHmmss") + ".gvl";
        }

        public void getSetupID()
        {
            if(Misc.BELRINIXStatic.SqlCon.State == System.Data.ConnectionState.Open)
            {
                // With a trailing slash on the folder path, the second-to-last element is the
                // setup folder's own name. That name is used as the setup_name key.
                string[] folArray = Log.Default.currentProjectFolder.Split('/');

                string setName = folArray[folArray.Length-2];

                string sql = "select id_setup from setup where setup_name = @setupName";

                MySqlCommand com = new MySqlCommand(sql, Misc.BELRINIXStatic.SqlCon);
                com.Parameters.AddWithValue("@setupName", setName);
                MySqlDataAdapter adapter = new MySqlDataAdapter(com);
                DataTable table = new DataTable();
                adapter.Fill(table);

                if(table.Rows.Count > 0)
                {
                    // The ID is written to the shared GasFinderSerial instance and not necessarily
                    // to this one.
                    Misc.BELRINIXStatic.GasFinderSerial.DbID = int.Parse(table.Rows[0][0].ToString());
                }
                else
                {
                    sql = "INSERT INTO setup (id_setup, setup_name, loc_long, loc_lat, belrinix_offset) VALUES (NULL, @setupName, NULL, NULL, NULL);";
                    MySqlCommand insert = new MySqlCommand(sql, Misc.BELRINIXStatic.SqlCon);
                    insert.Parameters.AddWithValue("@setupName", setName);
                    insert.ExecuteNonQuery();

                    // After the insert, the method calls itself to read back the new ID. If the
                    // insert does not give a row that the select can find, the recursion never
                    // stops.
                    getSetupID();
                }
            }
        }

        public override void startMeasurement()
        {
            refDel = new refDelegate(changeRef);

            base.startMeasurement();
        }
                       
        //Close the log file for gvl files
        public override void systemClose()
        {
            base.systemClose();
            if (fileWriter != null)
                fileWriter.Close();

            // Clears the serial key so the next data line triggers the reflector switch again.
            MiscSet.Default.GfType = "";
        }

        // add the recieved data and log it in the file/database when needed
        public override void AddData()
        {
            // Analyser records are framed by '$'. The leading '$' is lost on read and restored
            // below.
            LivePort.NewLine = "$";

            while (LivePort.IsOpen)
             {
                try
                {
                    currentMessage = LivePort.ReadLine();

                    // Lines that arrive while the head is moving are discarded completely,
                    // including feedback and the receive history.
                    if (!BELRINIXStatic.IsMoving)
                    {
                        // Keeps the text up to '*' plus the two checksum characters after it,
                        // which drops anything trailing. If a line has no '*', IndexOf gives -1
                        // and the Substring covers only two characters. A shorter line throws and
                        // is dropped by the catch.
                        currentMessage = "$" + currentMessage.Substring(0, currentMessage.IndexOf('*') + 3);
                        string[] fields = currentMessage.Split(',');

                        // A new serial key in field 6 switches to that analyser's reflector file.
                        // The first time a key is seen, its file is created from the default
                        // reflector file.
                        if (fields[0].Contains("GFDTA") && fields[6] != null && !MiscSet.Default.GfType.Equals(fields[6]))
                        {
                            MiscSet.Default.GfType = fields[6];

                            string fileName = Properties.Reflector.Default.refLoc + fields[6].Trim() + " Reflector.txt";

                            if (!fileName.Equals(Properties.Reflector.Default.currentRefFile)
                                && !File.Exists(fileName))
                            {
                                File.Copy(Properties.Reflector.Default.refLoc + "Default Reflector.txt", fileName);
                            }

                            Properties.Reflector.Default.currentRefFile = fileName;



                            // Invoke runs changeRef on the interface thread and blocks until it
                            // finishes.
                            Owner.Invoke(refDel);
                        }


                        // Delay counts down once per processed line, which skips logging and UI
                        // updates for that many lines after it is set. It keeps decreasing below
                        // zero.
                        if (Misc.BELRINIXStatic.Delay <= 0)
                        {
                            //Check if logging or not for gvl files
                            if (BELRINIXStatic.IsScanning == true)
                            {
                                switch (Log.Default.logType)
                                {
                                    case "GVL":
                                        gvlLog();
                                        break;

                                    case "Both":
                                        gvlLog();
                                        if(BELRINIXStatic.SqlCon.State == ConnectionState.Open)
                                            dbLog();
                                        break;
                                }
                                
                            }

                            //this updates the ui for the gasfinder
                            if(fields[0].Contains("$GFDTA"))
                            {
                                Owner.Invoke(fillUIDel);
                            }
                        }

                        //check for com feedback
                        if (fields[0].Contains("$GFCOK"))
                        {
                            FeedBack = true;
                        }

                        Misc.BELRINIXStatic.Delay--;

                        ComLink.GasFinderRecieve.Insert(ComLink.GasFinderRecieve.Count, currentMessage);
                    }
                }
                catch (TimeoutException)
                {

                }
                catch(System.Exception)
                {
                    // A lost link fails here too (under Mono it reads as empty lines); the port
                    // then cannot say what waits and is closed, which ends the loop.
                    try
                    {
                        int waiting = LivePort.BytesToRead;
                    }
                    catch (System.Exception)
                    {
                        LivePort.Close();
                    }
                }
            }
        }

        public void changeRef()
        {
            Owner.RefLoc = Properties.Reflector.Default.currentRefFile;
        }

        /// <summary>
        /// Is called on the thread of the interface for adding the data to the interface
        /// </summary>
        public override void fillUI()
        {
            Owner.gfCBox.Checked = !Owner.gfCBox.Checked;

            Owner.updateUI(currentMessage);

            try
            {
                if (Analyse.Count > 0)
                {
                    foreach (AnalyseParent analyse in Analyse)
                    {
                        analyse.updateUI(currentMessage.Split(','));                        
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// This will will log all the messages to the proper file
        /// </summary>
        public void gvlLog()
        {
            // The size is taken from the file as it was before this write, and only once. A file
            // that does not exist reports an error when Length is read.
            FileInfo logInfo = new FileInfo(logName);

            //create the log file if it doesn't already exist
            if(fileWriter != null)
                fileWriter.Close();

            // The file is reopened in append mode for every line and closed at the end. That way
            // no handle stays open between lines.
            fileWriter = new StreamWriter(logName, true);

            switch(Log.Default.SizeTime)
            {
                case 'T':
                    TimeSpan currentSpan = DateTime.Now.Subtract(newFileTime);
                    if (currentSpan.CompareTo(Log.Default.FileTime) > 0)
                    {
                        // The new file is named after the time it starts. FileTime is compared as a
                        // TimeSpan, and FileSize is in kilobytes.
                        newFileTime = DateTime.Now;
                        logName = Log.Default.currentProjectFolder + "GasFinder " + newFileTime.ToString("MMddyyyy HHmmss") + ".gvl";
                        fileWriter.Close();
                        fileWriter = new StreamWriter(logName, true);
                    }
                    break;

                case 'S':
                    if (logInfo.Length / 1024.0d > Log.Default.FileSize)
                    {
                        newFileTime = DateTime.Now;
                        logName = Log.Default.currentProjectFolder + "GasFinder " + newFileTime.ToString("MMddyyyy HHmmss") + ".gvl";
                        fileWriter.Close();
                        fileWriter = new StreamWriter(logName, true);
                    }
                    break;
            }

            string[] fields = currentMessage.Split(new char[]{',', '*'});
            
            try
            {
                switch (fields[0])
                {
                    case "$GFDTA":
                        // The distance field from the analyser, index 3, is replaced by the
                        // current reflector's distance. The path number is inserted after the tag.
                        fileWriter.WriteLine(
                            fields[0] + "," + Channel_path + "," + fields[1] + "," + fields[2]
                            + "," + BELRINIXStatic.CurrentPath.getReflector().Distance + "," + fields[4]
                            + "," + fields[5]+ "," + fields[6]+ "," + fields[7]);
                        break;

                    case "$GFDBG":
                        // The last element is the checksum that followed '*'. It is re-attached
                        // after a local timestamp.
                        fileWriter.WriteLine(fields[0] + "," + fields[1] + "," + fields[2]
                            + "," + fields[3] + "," + fields[4] + "," + fields[5]
                            + "," + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss",
                            new CultureInfo("en-US")) + "*" + fields[fields.Length-1]);
                        break;

                    case "$GFDAC":
                        fileWriter.WriteLine(fields[0] + "," + fields[1] + "," + fields[2]
                            + "," + fields[3] + "," + fields[4] + "," + fields[5]
                            + "," + fields[6] + "," + fields[7] + "," + fields[8] + "," + 
                            DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss",
                            new CultureInfo("en-US")) + "*" + fields[fields.Length-1]);
                        break;
                }
            }
            catch(System.Exception)
            {
            }
            fileWriter.Close();
        }

        /// <summary>
        /// This will log all the gasfinder messages to the server with the established
        /// assumption that if there is missing data there will just be an empty string field
        /// in the associated row which will then have data in the skipped column.
        /// </summary>
        public void dbLog()
        {
            string sql = "";
            // The same field layout as gvlLog. A missing field throws out of this method into
            // AddData's catch.
            string[] fields = currentMessage.Split(new char[] { ',', '*' });
            MySqlCommand command = new MySqlCommand();
            command.Connection = BELRINIXStatic.SqlCon;

            switch (fields[0])
            {
                case "$GFDTA":
                    sql = "INSERT INTO gfdta (Channel_path, Ppm, R2, Distance, Light_level, Date_time" +
                        ", Status_code, serial_key,pan,tilt,id_setup) Values (" + Channel_path +
                        ",@ppm,@r2,@distance,@lightLevel,'" +
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", new CultureInfo("en-US")) + "'," +
                        "@statusCode,@serialKey," + (BELRINIXStatic.CurrentPath.PanSteps-BELRINIXSettings.Default.PanWidth) + "," + 
                        (BELRINIXStatic.CurrentPath.TiltSteps-BELRINIXSettings.Default.TiltHeight) +","+DbID+");";
                    command.Parameters.AddWithValue("@ppm", fields[1]);
                    command.Parameters.AddWithValue("@r2", fields[2]);
                    command.Parameters.AddWithValue("@distance", fields[3]);
                    command.Parameters.AddWithValue("@lightLevel", fields[4]);
                    command.Parameters.AddWithValue("@statusCode", fields[7].Trim());
                    command.Parameters.AddWithValue("@serialKey", MiscSet.Default.GfType);
                    break;

                case "$GFDBG":
                    sql = "INSERT INTO gfdbg (Temp, Cycle, Date_time, Cal, Ref, Sta, serial_key, id_setup) Values (" +
                        "@temp,@cycle,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", new CultureInfo("en-US")) + "'" +
                        ",@cal,@ref,@sta,@serialKey," + DbID + ");";
                    command.Parameters.AddWithValue("@temp", fields[1]);
                    command.Parameters.AddWithValue("@cycle", fields[2]);
                    command.Parameters.AddWithValue("@cal", fields[3]);
                    command.Parameters.AddWithValue("@ref", fields[4]);
                    command.Parameters.AddWithValue("@sta", fields[5]);
                    command.Parameters.AddWithValue("@serialKey", MiscSet.Default.GfType);
                    break;

                case "$GFDAC":
                    // The column name includes the path name, so each path writes to its own dac
                    // column of gfdac.
                    sql = "INSERT INTO gfdac (dac_" + BELRINIXStatic.CurrentPath.PathName +
                        ", Date_time, serial_key,id_setup) Values (@dac,'" +
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", new CultureInfo("en-US")) + "',@serialKey,"+DbID+");";
                    command.Parameters.AddWithValue("@dac", fields[1]);
                    command.Parameters.AddWithValue("@serialKey", MiscSet.Default.GfType);
                    break;
            }

            command.CommandText = sql;

            // A message with any other tag leaves sql empty and writes nothing.
            if (sql.Length > 0)
                command.ExecuteNonQuery();
        }

        /// <summary>
        /// Send a message to the gasfinder
        /// </summary>
        /// <param name="message">the message to the gasfinder</param>
        public void sendMessage(string message)
        {
            if (LivePort != null && message.Equals("") == false && LivePort.IsOpen == true)
            {
                try
                {
                    message = message.Trim();
                    // WriteLine adds the port's NewLine, '$', after the explicit CR LF.
                    LivePort.WriteLine(message + "\r\n");
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
