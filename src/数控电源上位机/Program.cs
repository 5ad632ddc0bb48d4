/*
 * Starts the application: sets the EPPlus license context, creates the three forms and the
 * resource manager in Class1's static fields, runs init and then shows form1. The forms are built
 * before init because SerialData.init already goes through property setters that write into form1
 * and form2 controls. init then hooks the serial receive handler and loads config.json. When the
 * file is absent it falls back to Chinese and a default Config.
 */
using System;
using System.Windows.Forms;
using System.IO;// 导入文件流命名空间
using Newtonsoft.Json;
using OfficeOpenXml;
using System.Reflection;
using OfficeOpenXml.Table;

namespace 数控电源上位机
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            ExcelPackage.LicenseContext = LicenseContext.NonCommercial;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Class1.form1 = new Form1();
            Class1.form2 = new Form2();
            Class1.form3 = new Form3();
            Class1.resourceManager = new System.Resources.ResourceManager("数控电源上位机.Properties.Resources", Class1.form1.GetType().Assembly);

            init();
            Application.Run(Class1.form1);
        }

        public static void init()
        {
            Serial.init();
            SerialData.init();

            FileStream fs = null;
            StreamReader sr = null;
            // Any exception while reading or deserializing is only written to the console, and
            // startup continues with whatever Class1.config held at that point.
            try
            {
                if (File.Exists("config.json"))
                {
                    fs = new FileStream("config.json", FileMode.Open); // 创建一个文件流对象给StreamReader
                    sr = new StreamReader(fs); // 创建一个StreamReader对象
                    string listString = sr.ReadToEnd(); // 把文件中的文本读取处理，并放到listString变量中
                    Class1.config = JsonConvert.DeserializeObject<Config>(listString);
                    Class1.config.setConfig();
                }
                else
                {
                    Language.languageMode = LanguageMode.ZH_CN;
                    Class1.config = new Config();
                }


            }
            catch (Exception ex)
            {
                
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close(); // 关闭StreamReader对象
                }
                if (fs != null)
                {
                    fs.Close(); // 关闭文件流对象
                }
                
            }



        }


    }
}
