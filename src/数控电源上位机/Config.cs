/*
 * Persists scan settings and the step table between runs as config.json in the working directory.
 * saveConfig reads the current values from controls on form1's userPage5 and userPage2 and from
 * the grid, then serializes the whole object. setConfigInit reads the file back, replaces each
 * section and calls setConfig, which pushes the values into the same controls and rebuilds the
 * grid. Because the constructor already writes to the grid, Class1.form1 and its pages must exist
 * before a Config is created.
 */
namespace 数控电源上位机
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    class Config
    {
        public int languageMode;
        public ConfigScanV configScanV;
        public ConfigScanA configScanA;
        public ConfigAutoScan configAutoScan;
        public List<ConfigTableData> configTableDatas;
        /// <summary>
        /// Seeds the grid with ten default rows. Row i gets sn i, V i with two decimals (3 gives
        /// "3.00"), A "1.000", sleep "1" and an empty fifth cell. A loaded file later replaces
        /// these rows through setConfig.
        /// </summary>
        public Config()
        {
            configScanV = new ConfigScanV();
            configScanA = new ConfigScanA();
            configAutoScan = new ConfigAutoScan();
            configTableDatas = new List<ConfigTableData>();
            for(int i = 1; i <= 10; i++)
            {
                Class1.form1.userPage2.dataGridView1.Rows.Add(new string[]
                {
                    i.ToString(),
                    i.ToString("F2"),
                    "1.000",
                    "1",
                    ""
                });
            }
        }
        public void saveConfig()
        {
            // The enum is stored as int so the JSON holds a plain number, which setConfig casts
            // back.
            this.languageMode = (int)Language.languageMode;
            configScanV.V = Class1.form1.userPage5.userSelectBox21.data.Value;
            configScanV.startA = Class1.form1.userPage5.userSelectBox22.data.Value;
            configScanV.stopA = Class1.form1.userPage5.userSelectBox24.data.Value;
            configScanV.stepA = Class1.form1.userPage5.userSelectBox23.data.Value;
            configScanV.sleepTime = Class1.form1.userPage5.userSelectBox25.data.Value;
            configScanA.A = Class1.form1.userPage5.userSelectBox210.data.Value;
            configScanA.startV = Class1.form1.userPage5.userSelectBox29.data.Value;
            configScanA.stopV = Class1.form1.userPage5.userSelectBox28.data.Value;
            configScanA.stepV = Class1.form1.userPage5.userSelectBox27.data.Value;
            configScanA.sleepTime = Class1.form1.userPage5.userSelectBox26.data.Value;
            configAutoScan.whileCount = Class1.form1.userPage2.userSelectBox21.data.Value;
            configAutoScan.startSn = Class1.form1.userPage2.userSelectBox22.data.Value;
            configAutoScan.stopSn = Class1.form1.userPage2.userSelectBox23.data.Value;
            // Cleared first so that repeated saves rebuild the list instead of appending
            // duplicates.
            this.configTableDatas.Clear();
            // Every row is parsed with the current culture. A null cell throws
            // NullReferenceException and non-numeric text throws FormatException, which aborts the
            // save before the file is written.
            foreach(DataGridViewRow dataGridViewRow in Class1.form1.userPage2.dataGridView1.Rows)
            {
                ConfigTableData configTableData = new ConfigTableData();
                configTableData.sn = int.Parse(dataGridViewRow.Cells[0].Value.ToString());
                configTableData.V = float.Parse(dataGridViewRow.Cells[1].Value.ToString());
                configTableData.A = float.Parse(dataGridViewRow.Cells[2].Value.ToString());
                configTableData.sleepTime = float.Parse(dataGridViewRow.Cells[3].Value.ToString());
                this.configTableDatas.Add(configTableData);
            }
            // Serializes the public fields (languageMode and the four sections) and overwrites the
            // whole file.
            JObject jObject = JObject.FromObject(this);
            File.WriteAllText("config.json", jObject.ToString());
        }
        public void setConfig()
        {
            Language.languageMode = (LanguageMode)this.languageMode;
            Class1.form1.userPage5.userSelectBox21.InputText = this.configScanV.V.ToString();
            Class1.form1.userPage5.userSelectBox22.InputText = this.configScanV.startA.ToString();
            Class1.form1.userPage5.userSelectBox24.InputText = this.configScanV.stopA.ToString();
            Class1.form1.userPage5.userSelectBox23.InputText = this.configScanV.stepA.ToString();
            Class1.form1.userPage5.userSelectBox25.InputText = this.configScanV.sleepTime.ToString();
            Class1.form1.userPage5.userSelectBox210.InputText = this.configScanA.A.ToString();
            Class1.form1.userPage5.userSelectBox29.InputText = this.configScanA.startV.ToString();
            Class1.form1.userPage5.userSelectBox28.InputText = this.configScanA.stopV.ToString();
            Class1.form1.userPage5.userSelectBox27.InputText = this.configScanA.stepV.ToString();
            Class1.form1.userPage5.userSelectBox26.InputText = this.configScanA.sleepTime.ToString();
            Class1.form1.userPage2.userSelectBox21.InputText = this.configAutoScan.whileCount.ToString();
            Class1.form1.userPage2.userSelectBox22.InputText = this.configAutoScan.startSn.ToString();
            Class1.form1.userPage2.userSelectBox23.InputText = this.configAutoScan.stopSn.ToString();
            // Removes the constructor's default rows, so the loaded table replaces them. An empty
            // list leaves the grid empty.
            Class1.form1.userPage2.dataGridView1.Rows.Clear();
            foreach(ConfigTableData configTableData in this.configTableDatas)
            {
                // Uses the same column formats as the constructor: V with two decimals, A with
                // three (1.5 gives "1.500").
                Class1.form1.userPage2.dataGridView1.Rows.Add(new string[]
                {
                    configTableData.sn.ToString(),
                    configTableData.V.ToString("F2"),
                    configTableData.A.ToString("F3"),
                    configTableData.sleepTime.ToString(),
                    ""
                });
            }
        }
        public void setConfigInit()
        {
            // With no file, nothing changes, and the constructor defaults and the controls' own
            // values stay in place.
            if (File.Exists("config.json"))
            {
                string s = File.ReadAllText("config.json");
                JObject jObject = JObject.Parse(s);
                // Each key must be present. A missing key makes the indexer return null, and
                // ToString then throws, so no later section is loaded.
                languageMode = int.Parse(jObject["languageMode"].ToString());
                configScanV = JsonConvert.DeserializeObject<ConfigScanV>(jObject["configScanV"].ToString());
                configScanA = JsonConvert.DeserializeObject<ConfigScanA>(jObject["configScanA"].ToString());
                configAutoScan = JsonConvert.DeserializeObject<ConfigAutoScan>(jObject["configAutoScan"].ToString());
                configTableDatas = JsonConvert.DeserializeObject<List<ConfigTableData>>(jObject["configTableDatas"].ToString());
                setConfig();
            }
        }
    }
    /// <summary>
    /// saveConfig fills these fields from userPage5's userSelectBox21 to userSelectBox25.
    /// </summary>
    public class ConfigScanV
    {
        public float V;
        public float startA;
        public float stopA;
        public float stepA;
        public float sleepTime;
    }
    /// <summary>
    /// saveConfig fills these fields from userPage5's userSelectBox26 to userSelectBox210.
    /// </summary>
    public class ConfigScanA
    {
        public float A;
        public float startV;
        public float stopV;
        public float stepV;
        public float sleepTime;
    }
    /// <summary>
    /// Stored as float even for counts and serial numbers, so setConfig writes 3 back as "3".
    /// </summary>
    public class ConfigAutoScan
    {
        public float whileCount;
        public float startSn;
        public float stopSn;
    }
    /// <summary>
    /// One grid row. sn is parsed as int, so a fractional value in the first column fails the save.
    /// </summary>
    public class ConfigTableData
    {
        public int sn;
        public float V;
        public float A;
        public float sleepTime;
    }
}
