using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BELRINIX.Misc;
using BELRINIX.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BELRINIX.Tests
{
    /// <summary>
    /// Runs the program's windows on one UI thread for the whole run, answers its message boxes
    /// and folder dialogs, and reaches its private members.
    /// </summary>
    static class Support
    {
        static Form host;
        static readonly List<string> messages = new List<string>();

        /// <summary>Texts of the message boxes answered so far.</summary>
        public static List<string> Messages { get { lock (messages) return new List<string>(messages); } }

        /// <summary>The folder a folder dialog answers with.</summary>
        public static string Folder;

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(System.IO.Path.Combine(dir, "stubs"))) dir = System.IO.Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        /// <summary>Runs the action on the UI thread and rethrows what it throws.</summary>
        public static void Ui(Action action)
        {
            // Closing the main window ends its thread's message loop, and the program's exit closes
            // the host as well: a host that is gone or no longer answers is replaced by a new UI thread.
            if (host == null || host.IsDisposed || !host.BeginInvoke((MethodInvoker)(() => { })).AsyncWaitHandle.WaitOne(3000))
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    host = new Form();
                    IntPtr handle = host.Handle;
                    Answering();
                    ready.Set();
                    Application.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.WaitOne();
            }
            Exception error = null;
            host.Invoke((MethodInvoker)(() => { try { action(); } catch (Exception e) { error = e; } }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Answers the dialogs that the calling thread's windows open.</summary>
        public static void Answering()
        {
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += (s, e) => AnswerDialogs();
            answer.Start();
        }

        static void AnswerDialogs()
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    lock (messages) messages.Add((string)Field(form, "msgbox_text"));
                    MessageBoxButtons buttons = (MessageBoxButtons)Field(form, "msgbox_buttons");
                    form.DialogResult = buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                }
                else if (form.GetType().Name == "DialogForm" && Field(form, "owner") is FolderBrowserDialog dialog)
                {
                    SetField(dialog, "selectedPath", Folder);
                    form.DialogResult = DialogResult.OK;
                }
            }
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms) yield return form;
        }

        /// <summary>Pumps the UI thread's messages until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static object Field(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (field != null) return field.GetValue(target is Type ? null : target);
            }
            throw new MissingFieldException(name);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)Field(target, name);
        }

        public static void SetField(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (field != null) { field.SetValue(target is Type ? null : target, value); return; }
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                    .Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Makes a log folder as a first start leaves it and points the settings at it.
        /// </summary>
        public static string LogFolder()
        {
            string folder = Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "belrinix-" + Guid.NewGuid().ToString("N"))).FullName + "/";
            Directory.CreateDirectory(folder + "Settings");
            Directory.CreateDirectory(folder + "Projects/Default");
            File.WriteAllText(folder + "Settings/Default Reflector.txt", Resources.defaultReflector);
            Log.Default.LogLoc = folder;
            Log.Default.currentProjectFolder = folder + "Projects/Default/";
            Properties.Reflector.Default.refLoc = folder + "Settings/";
            Properties.Reflector.Default.currentRefFile = "";
            return folder;
        }

        /// <summary>
        /// Starts the main window as Program does, with fresh settings and shared state.
        /// </summary>
        public static Interface Start(bool firstStart = false)
        {
            Interface window = null;
            Ui(() =>
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                    if (form != host && !form.InvokeRequired) form.Dispose();
                window = Build(firstStart);
                Pump(() => false, 300);
            });
            return window;
        }

        /// <summary>
        /// Builds and shows the main window on the calling thread, with fresh settings and state.
        /// </summary>
        public static Interface Build(bool firstStart = false)
        {
            foreach (System.Configuration.ApplicationSettingsBase settings in new System.Configuration.ApplicationSettingsBase[] { BELRINIXSettings.Default, Log.Default, MiscSet.Default, Properties.Reflector.Default })
                settings.Reset();
            if (!firstStart) LogFolder();
            SetField(typeof(BELRINIXStatic), "pathList", new GenericList<Path>());
            foreach (string name in new[] { "currentPath", "targetPath" }) SetField(typeof(BELRINIXStatic), name, null);
            foreach (string name in new[] { "isScanning", "isMoving" }) SetField(typeof(BELRINIXStatic), name, false);
            BELRINIXStatic.Delay = 0;
            BELRINIX.Forms.ComLink.BELRINIXRecieve = new GenericList<string>();
            BELRINIX.Forms.ComLink.BELRINIXSend = new GenericList<string>();
            BELRINIX.Forms.ComLink.GasFinderRecieve = new GenericList<string>();
            Interface window = new Interface();
            window.Show();
            return window;
        }

        /// <summary>Closes the serial ports the last test opened.</summary>
        public static void ClosePorts()
        {
            if (BELRINIXStatic.GasFinderSerial != null) BELRINIXStatic.GasFinderSerial.systemClose();
            if (BELRINIXStatic.BelrinixSerial != null) BELRINIXStatic.BelrinixSerial.systemClose();
        }
    }

    /// <summary>
    /// The stand-in head and GasFinder of stubs/devices.py on their own pseudo-terminals.
    /// </summary>
    sealed class Devices : IDisposable
    {
        readonly Process process;
        public readonly string Head = "/tmp/bt-head-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly string GasFinder = "/tmp/bt-gf-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        readonly List<string> output = new List<string>();

        /// <summary>What the stand-ins printed since they started.</summary>
        public List<string> Output { get { lock (output) return new List<string>(output); } }

        public Devices(string key = "SN0001", string reflector = null, double interval = 0.2)
        {
            string args = Support.Root + "/stubs/devices.py --head " + Head + " --gasfinder " + GasFinder + " --key " + key
                + " --interval " + interval.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + (reflector == null ? "" : " --reflector " + reflector);
            ProcessStartInfo info = new ProcessStartInfo("python3", "-u " + args) { UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables.Remove("LD_PRELOAD");
            process = Process.Start(info);
            for (int ready = 0; ready < 2;)
                if (process.StandardOutput.ReadLine().Contains("ready")) ready++;
            new Thread(() =>
            {
                for (string line; (line = process.StandardOutput.ReadLine()) != null;)
                    lock (output) output.Add(line);
            }) { IsBackground = true }.Start();
        }

        /// <summary>Ends the stand-ins as a pulled cable would, leaving the ports open.</summary>
        public void Kill()
        {
            process.Kill();
            process.WaitForExit();
        }

        public void Dispose()
        {
            Support.ClosePorts();
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }
}
