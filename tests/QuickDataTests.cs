using Xunit;
using 数控电源上位机;

namespace Tests
{
    public class QuickDataTests
    {
        [Fact]
        public void AGroupIsSavedToTheSupplyAndStartedOnTheMainPanel()
        {
            App.Run(() =>
            {
                App.Start();
                UserPage3 page = Class1.form1.userPage3;
                App.Click(page.userButton13.button1);
                // Without a connection the button only raises the not-connected prompt.
                Assert.Equal("未连接设备", App.Prompt());

                using (Supply supply = App.Connect())
                {
                    UserPage10 group = Class1.form2.userPage10;
                    App.Click(page.userButton13.button1);
                    Assert.True(group.Parent != null && Class1.form2.Visible);
                    App.Type(group.userSelectBox21, "7.5");
                    App.Type(group.userSelectBox22, "0.8");
                    App.Click(group.userButton12.button1);
                    // Saving writes the group's voltage to register C9 and its current to CA; 00
                    // 00 F0 40 is 7.5f. The program's copy, datas[3], changes afterwards, so the
                    // test pumps until it does.
                    Assert.True(supply.Received("F1 B1 C9 04 00 00 F0 40"));
                    Assert.True(supply.Received("F1 B1 CA 04 CD CC 4C 3F"));
                    Assert.True(App.Pump(() => group.datas[3].V == 7.5f));

                    // Reopening the editor (userButton12, then userButton13) must show the saved
                    // values, formatted as 7.50V and 0.800A.
                    App.Click(page.userButton12.button1);
                    App.Click(page.userButton13.button1);
                    Assert.Equal("7.50V", group.userSelectBox21.InputText);
                    Assert.Equal("0.800A", group.userSelectBox22.InputText);

                    // Starting the group copies its values into userPage1's boxes, sends them to
                    // C1 and C2 (the registers the main panel writes in PanelTests) and hides
                    // Form2.
                    supply.Clear();
                    App.Click(group.userButton11.button1);
                    Assert.Equal("7.50V", Class1.form1.userPage1.userSelectBox21.InputText);
                    Assert.Equal("0.800A", Class1.form1.userPage1.userSelectBox22.InputText);
                    Assert.True(supply.Received("F1 B1 C1 04 00 00 F0 40"));
                    Assert.True(supply.Received("F1 B1 C2 04 CD CC 4C 3F"));
                    Assert.False(Class1.form2.Visible);
                }
            });
        }

        [Fact]
        public void MeteringCountsAhAndWhWhileOnAndStopsWhenOff()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage3 page = Class1.form1.userPage3;
                    App.Click(Class1.form1.userPage4.userButton22.button1);
                    App.Click(page.userButton19.button1);
                    // D8 01 01 turns metering on and D8 01 00 turns it off. In both frames the
                    // last byte equals the sum of the three before it: D8+01+01 = DA.
                    Assert.True(supply.Received("F1 B1 D8 01 01 DA"));
                    // The button text flips to 关闭 once metering runs, and the Wh reading must
                    // leave 0.000Wh within 6 s.
                    Assert.True(App.Pump(() => page.userButton19.button1.Text == "关闭"));
                    Assert.True(App.Pump(() => page.userButton18.ButtonText != "0.000Wh", 6000), page.userButton18.ButtonText);

                    App.Click(page.userButton19.button1);
                    Assert.True(supply.Received("F1 B1 D8 01 00 D9"));
                    Assert.True(App.Pump(() => page.userButton19.button1.Text == "开启"));
                    // Once metering stops, the reading is sampled and must not change over 2.5 s
                    // of pumping.
                    string energy = page.userButton18.ButtonText;
                    App.Pump(() => false, 2500);
                    Assert.Equal(energy, page.userButton18.ButtonText);
                }
            });
        }

        [Fact]
        public void BrightnessIsWrittenAndReadBackOnReconnect()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    App.Type(Class1.form1.userPage3.userSelectBox21, "6");
                    // D6 01 06 carries brightness 6; again the last byte is the sum, D6+01+06 =
                    // DD.
                    Assert.True(supply.Received("F1 B1 D6 01 06 DD"));
                    App.Click(Class1.form1.userPage4.userButton21.button1);
                    App.Restart();
                    // The rebuilt page starts at 0, so the 6 shown after Link comes with the
                    // reconnection.
                    Assert.Equal("0", Class1.form1.userPage3.userSelectBox21.InputText);
                    App.Link();
                    Assert.Equal("6", Class1.form1.userPage3.userSelectBox21.InputText);
                }
            });
        }
    }
}
