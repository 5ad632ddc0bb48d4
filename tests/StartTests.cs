/*
 * Checks that a first start shows Chinese text and ten default step rows. It then checks that
 * values saved by saveConfig to config.json, including languageMode, an edited row and a scan box,
 * come back after App.Restart.
 */
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;
using 数控电源上位机;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsInChineseWithDefaultRowsThenReadsTheSavedConfig()
        {
            App.Run(() =>
            {
                App.Start();
                Assert.Equal("基础功能", Class1.form1.label2.Text);
                Assert.Equal("电压扫描", Class1.form1.userPage5.userControl21.Title);
                Assert.Equal("联机", Class1.form1.userPage4.userButton21.button1.Text);
                Assert.Equal(10, Class1.form1.userPage2.dataGridView1.Rows.Count);
                Assert.Equal("3.00", Class1.form1.userPage2.dataGridView1.Rows[2].Cells[1].Value);

                // These edits and the language change must be saved before the restart, or the
                // reloaded state would show the defaults.
                Class1.form1.userPage2.dataGridView1.Rows[0].Cells[1].Value = "7.25";
                App.Type(Class1.form1.userPage5.userSelectBox23, "0.25");
                Language.languageMode = LanguageMode.EN;
                Class1.config.saveConfig();
                JObject saved = JObject.Parse(File.ReadAllText("config.json"));
                Assert.Equal(1, (int)saved["languageMode"]);

                App.Restart();
                Assert.Equal("Basic ", Class1.form1.label2.Text);
                Assert.Equal("Voltage Scan", Class1.form1.userPage5.userControl21.Title);
                Assert.Equal("7.25", Class1.form1.userPage2.dataGridView1.Rows[0].Cells[1].Value);
                Assert.Equal(0.25f, Class1.form1.userPage5.userSelectBox23.data.Value);
            });
        }
    }
}
