using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MiniExcelLibs;
using Xunit;
using 数控电源上位机;

namespace Tests
{
    public class PanelTests
    {
        [Fact]
        public void TypedVoltageAndCurrentAreClampedSentAndFollowedByTheOutput()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage1 panel = Class1.form1.userPage1;
                    App.Click(Class1.form1.userPage4.userButton22.button1);
                    App.Type(panel.userSelectBox22, "2");
                    // Received pumps until the frame shows, so the 2 A write (00 00 00 40 is 2.0f)
                    // has arrived before the voltage box is touched.
                    Assert.True(supply.Received("F1 B1 C2 04 00 00 00 40"));

                    App.Type(panel.userSelectBox21, "12.5");
                    Assert.True(supply.Received("F1 B1 C1 04 00 00 48 41"));
                    // Waits for userPage4's userButton114 to show the typed 12.5 V; its current
                    // text is the failure message.
                    Assert.True(App.Pump(() => Class1.form1.userPage4.userButton114.ButtonText == "12.50V"), Class1.form1.userPage4.userButton114.ButtonText);

                    // 40 lies above the box's range: the box shows 24.00V and sends 00 00 C0 41,
                    // which is 24.0f.
                    App.Type(panel.userSelectBox21, "40");
                    Assert.Equal("24.00V", panel.userSelectBox21.InputText);
                    Assert.True(supply.Received("F1 B1 C1 04 00 00 C0 41"));

                    // Frames are cleared so that only what follows counts. Received waits for the
                    // later 0.8 A frame (CD CC 4C 3F is 0.8f), so any voltage frame caused by abc
                    // would already be in Frames when DoesNotContain runs.
                    supply.Clear();
                    App.Type(panel.userSelectBox21, "abc");
                    Assert.Equal("24.00V", panel.userSelectBox21.InputText);
                    App.Type(panel.userSelectBox22, "0.8");
                    Assert.True(supply.Received("F1 B1 C2 04 CD CC 4C 3F"));
                    Assert.DoesNotContain(supply.Frames, f => f.StartsWith("F1 B1 C1"));
                }
            });
        }

        [Fact]
        public void BoxStepsWithTheArrowKeysAndKeepsItsBounds()
        {
            App.Run(() =>
            {
                App.Start();
                UserSelectBox2 box = Class1.form1.userPage5.userSelectBox23;
                App.Type(box, "0.5");
                // Type always writes the text first, so the shown 0.50V is put back before Up; Up
                // steps it by 0.01 to 0.51 and updates data too.
                App.Type(box, "0.50V", Keys.Up);
                Assert.Equal("0.51V", box.InputText);
                Assert.Equal(0.51f, box.data.Value, 4);
                // Below the bottom bound the box shows 0.00V. After MaxValue is lowered to 2, a
                // typed 5 shows 2.00V, and Up at 2.00V leaves data at 2.
                App.Type(box, "-3");
                Assert.Equal("0.00V", box.InputText);
                box.MaxValue = 2;
                App.Type(box, "5");
                Assert.Equal("2.00V", box.InputText);
                App.Type(box, "2.00V", Keys.Up);
                Assert.Equal(2f, box.data.Value);
            });
        }

        [Fact]
        public void RecordsWhileTheOutputIsOnAndSavesTheRowsAsXlsx()
        {
            App.Run(() =>
            {
                App.Start();
                UserPage13 chart = Class1.form1.userPage13;
                App.Click(chart.userButton15.button1);
                // Recording before a connection only raises the not-connected prompt.
                Assert.Equal("未连接设备", App.Prompt());

                using (Supply supply = App.Connect())
                {
                    App.Click(Class1.form1.userPage4.userButton22.button1);
                    // Pumps until userButton22 reports Status false after the click, so recording
                    // starts only once that state has changed.
                    Assert.True(App.Pump(() => Class1.form1.userPage4.userButton22.Status == false));
                    App.Click(chart.userButton15.button1);
                    Assert.Equal("停止记录", chart.userButton15.button1.Text);
                    // Waits up to 8 s for three recorded rows; a timeout here is no failure by
                    // itself, since the count is asserted below.
                    App.Pump(() => chart.datas.Count >= 3, 8000);

                    Series voltage = App.Find<Chart>(chart, "chart1").Series[0];
                    Assert.True(voltage.Points.Count >= 3);
                    // userButton18 sets the voltage series' BorderWidth to 0, which hides its
                    // line.
                    App.Click(App.Find<UserButton1>(chart, "userButton18").button1);
                    Assert.Equal(0, voltage.BorderWidth);

                    string file = Path.Combine(Directory.GetCurrentDirectory(), "record.xlsx");
                    // The answer is armed before the click, so that its timer fires while the file
                    // dialog is open.
                    App.AnswerSaveDialog(file);
                    App.Click(App.Find<UserButton1>(chart, "userButton16").button1);
                    Assert.Equal("保存成功", App.Prompt());
                    // MiniExcel.Query without a header row keys cells by column letter, so rows[0]
                    // is the program's header row and rows[3] the third record; Skip(1) drops its
                    // time column.
                    var rows = MiniExcel.Query(file).Cast<System.Collections.Generic.IDictionary<string, object>>().ToList();
                    Assert.Equal(new object[] { "记录时间", "输出电压", "输出电流", "开关状态", "输出模式", "运行状态" }, rows[0].Values.ToArray());
                    Assert.True(rows.Count >= 4);
                    Assert.Equal(new object[] { "5.00V", "0.500A", "开启", "恒压", "正常" }, rows[3].Values.Skip(1).ToArray());

                    // A path in a missing folder makes the save fail with the other prompt.
                    App.AnswerSaveDialog("/nonexistent-folder/record.xlsx");
                    App.Click(App.Find<UserButton1>(chart, "userButton16").button1);
                    Assert.Equal("保存失败", App.Prompt());
                }
            });
        }
    }
}
