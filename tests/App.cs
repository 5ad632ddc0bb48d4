using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using OfficeOpenXml;
using Xunit;
using 数控电源上位机;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the program the way Program.Main does, on one long-lived UI thread that every test
    /// body runs on, in a fresh folder (config.json is read and written in the current folder).
    /// </summary>
    static class App
    {
        static readonly BlockingQueue work = new BlockingQueue();

        static App()
        {
            // As on Windows under a debugger: a control touched off the UI thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            Thread ui = new Thread(() => { while (true) work.Take()(); }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public static void Run(Action test)
        {
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try { test(); } catch (Exception e) { failure = e; }
                    done.Set();
                });
                done.WaitOne();
            }
            if (failure != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>A start in an empty folder, or in one holding this config.json.</summary>
        public static void Start(string configJson = null)
        {
            Serial.close();
            Class1.scanStatus = false;
            string dir = Path.Combine(Path.GetTempPath(), "psu-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            if (configJson != null)
            {
                File.WriteAllText("config.json", configJson);
            }
            Restart();
            // SerialData keeps the last protection state across starts in one process.
            SerialData.Data31 = 0;
        }

        /// <summary>Program.Main, in the current folder.</summary>
        public static void Restart()
        {
            if (Class1.form1 != null)
            {
                Class1.form1.Dispose();
                Class1.form2.Dispose();
            }
            ExcelPackage.LicenseContext = LicenseContext.NonCommercial;
            Class1.form1 = new Form1();
            Class1.form2 = new Form2();
            Class1.form3 = new Form3();
            Class1.resourceManager = new System.Resources.ResourceManager("数控电源上位机.Properties.Resources", Class1.form1.GetType().Assembly);
            typeof(Form1).Assembly.GetType("数控电源上位机.Program").GetMethod("init").Invoke(null, null);
            Class1.form1.Show();
            Pump(() => false, 200);
        }

        /// <summary>Pumps messages until the condition holds; false after the time is up.</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (until())
                {
                    return true;
                }
                Thread.Sleep(10);
            }
            return until();
        }

        public static void Click(Button button)
        {
            button.PerformClick();
            Pump(() => false, 50);
        }

        /// <summary>Clicks a label through its own Click handlers (nav entries, menu entries).</summary>
        public static void Click(Label label)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
            Pump(() => false, 50);
        }

        /// <summary>Types text into a box and presses a key, through the box's own key handler.</summary>
        public static void Type(UserSelectBox2 box, string text, Keys key = Keys.Enter)
        {
            box.textBox1.Text = text;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box.textBox1, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Answers the next file dialog with this path and its Save button.</summary>
        public static void AnswerSaveDialog(string path)
        {
            Timer timer = new Timer() { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList())
                {
                    timer.Dispose();
                    dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                }
            };
            timer.Start();
        }

        /// <summary>A control of a page by its name, private ones too.</summary>
        public static T Find<T>(Control page, string name) where T : Control
        {
            return (T)page.Controls.Find(name, true).First();
        }

        /// <summary>Text shown by Form2's prompt, or null while it is hidden.</summary>
        public static string Prompt()
        {
            return Class1.form2.Visible ? Class1.form2.userPage7.label1.Text : null;
        }

        /// <summary>Starts the supply stand-in and connects to it.</summary>
        public static Supply Connect(int address = 1)
        {
            Supply supply = new Supply(address);
            try
            {
                Link();
            }
            catch
            {
                supply.Dispose();
                throw;
            }
            return supply;
        }

        /// <summary>Connects to the running stand-in through UserPage4 as a user does.</summary>
        public static void Link()
        {
            Click(Class1.form1.label2);
            UserPage4 page = Class1.form1.userPage4;
            page.userSelectBox11.Items.Add(Supply.Link);
            page.userSelectBox11.SelectedItem = Supply.Link;
            Click(page.userButton21.button1);
            Assert.True(Pump(() => Serial.IsOpen && SerialData.Data35 == "FW1.0.0"), "no connection: " + Prompt());
            Pump(() => false, 300);
        }

        public class BlockingQueue
        {
            readonly Queue<Action> queue = new Queue<Action>();

            public void Add(Action action)
            {
                lock (queue) { queue.Enqueue(action); Monitor.Pulse(queue); }
            }

            public Action Take()
            {
                lock (queue)
                {
                    while (queue.Count == 0) Monitor.Wait(queue);
                    return queue.Dequeue();
                }
            }
        }
    }

    /// <summary>stubs/supply.py on its own pty; Frames holds what it printed it received.</summary>
    class Supply : IDisposable
    {
        public const string Link = "/dev/ttyUSB9";
        readonly Process process;
        readonly List<string> frames = new List<string>();

        public Supply(int address = 1)
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            {
                stubs = Path.GetDirectoryName(stubs);
            }
            process = Process.Start(new ProcessStartInfo("python3", string.Format("{0}/stubs/supply.py {1} {2} 10", stubs, Link, address))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            using (ManualResetEvent up = new ManualResetEvent(false))
            {
                process.OutputDataReceived += (s, e) =>
                {
                    if (e.Data == null) return;
                    if (e.Data.StartsWith("supply:")) up.Set();
                    else lock (frames) frames.Add(e.Data);
                };
                process.BeginOutputReadLine();
                Assert.True(up.WaitOne(5000), "supply stand-in did not start");
            }
        }

        public List<string> Frames
        {
            get { lock (frames) return frames.ToList(); }
        }

        /// <summary>Waits (pumping) until the stand-in has printed a frame that starts with prefix.</summary>
        public bool Received(string prefix, int milliseconds = 5000)
        {
            return App.Pump(() => Frames.Any(f => f.StartsWith(prefix)), milliseconds);
        }

        /// <summary>The float values written to a register, in order.</summary>
        public List<float> Writes(string register)
        {
            return Frames.Where(f => f.StartsWith("F1 B1 " + register + " 04"))
                .Select(f => BitConverter.ToSingle(f.Split(' ').Skip(4).Take(4).Select(h => Convert.ToByte(h, 16)).ToArray(), 0)).ToList();
        }

        public void Clear()
        {
            lock (frames) frames.Clear();
        }

        public void Dispose()
        {
            Serial.close();
            Stop();
        }

        /// <summary>Stops the stand-in without closing the program's port, as a pulled cable does.</summary>
        public void Stop()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }
}
