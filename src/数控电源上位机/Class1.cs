/*
 * Holds static state shared across the program's forms: form references, serial port names read
 * once at type initialization, the loaded config and version text. close() saves the config before
 * closing the serial link and exiting the process.
 */
namespace 数控电源上位机
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Resources;

    internal class Class1
    {
        public static Form1 form1 = null;
        public static Form2 form2 = null;
        public static Form3 form3 = null;
        public static UserSelectBox1 listBoxCheckControl;
        public static ResourceManager resourceManager;
        public static bool scanStatus = false;
        public static Config config;
        public static Color buttonTextColor = Color.FromArgb(147, 157, 168);
        /// <summary>
        /// A snapshot taken when Class1 first initializes, so a port attached later is absent until
        /// this list is reassigned.
        /// </summary>
        public static System.Collections.Generic.List<string> ports = System.IO.Ports.SerialPort.GetPortNames().ToList();
        public static string version = "V1.0.0.0";
        public static string releaseDate = "2023/12/21";
        public static void close()
        {
            Class1.config.saveConfig();
            Serial.close();
            Environment.Exit(0);
        }
    }
}
