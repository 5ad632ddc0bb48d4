/*
 * Covers the settings menu and the pages it opens in form2. It checks protection limits being
 * clamped, written to the supply and tripping the output, and language switching across both
 * windows with fonts and saved config. It also checks the firmware BOOT command, which needs a
 * connection.
 */
using Newtonsoft.Json.Linq;
using System.IO;
using Xunit;
using 数控电源上位机;

namespace Tests
{
    public class SettingsTests
    {
        [Fact]
        public void TheSettingsMenuOpensParametersLanguageAndAbout()
        {
            App.Run(() =>
            {
                App.Start();
                // The settings button has no field of its own, so it is found by name under
                // label2's parent. It is clicked again before each choice because choosing closes
                // the menu.
                App.Click(App.Find<UserButton1>(Class1.form1.label2.Parent, "userButton11").button1);
                Assert.True(Class1.form1.userPage6.Visible);
                App.Click(Class1.form1.userPage6.label1);
                // The chosen page is brought to Controls[0] of its container.
                Assert.Same(Class1.form2.userPage12, Class1.form2.userPage12.Parent.Controls[0]);
                Assert.Equal("参数设置", Class1.form2.Controls["label1"].Text);
                App.Click(App.Find<UserButton1>(Class1.form1.label2.Parent, "userButton11").button1);
                App.Click(Class1.form1.userPage6.label2);
                Assert.NotNull(Class1.form2.userPage11.Parent);
                App.Click(App.Find<UserButton1>(Class1.form1.label2.Parent, "userButton11").button1);
                App.Click(Class1.form1.userPage6.label3);
                Assert.Equal("关于", Class1.form2.Controls["label1"].Text);
                Assert.Equal("软件版本 V1.0.0.0", Class1.form2.userPage9.label2.Text);
                Assert.Equal("发布时间 2023/12/21", Class1.form2.userPage9.label3.Text);
                Assert.False(Class1.form1.userPage6.Visible);
            });
        }

        [Fact]
        public void ProtectionLimitsAreWrittenClampedAndTrip()
        {
            App.Run(() =>
            {
                App.Start();
                using (Supply supply = App.Connect())
                {
                    UserPage12 limits = Class1.form2.userPage12;
                    // With a supply connected, the voltage limit box tops out at 25.
                    Assert.Equal(25f, limits.userSelectBox21.MaxValue);
                    App.Type(limits.userSelectBox21, "30");
                    Assert.Equal("25.00V", limits.userSelectBox21.InputText);
                    App.Type(limits.userSelectBox21, "20");
                    // The last four bytes are 20.0f in little-endian IEEE 754 form.
                    Assert.True(supply.Received("F1 B1 D1 04 00 00 A0 41"));

                    App.Type(Class1.form1.userPage1.userSelectBox22, "3");
                    App.Click(Class1.form1.userPage4.userButton22.button1);
                    // 22 V is above the 20 V limit, so the protection trips and the output button
                    // returns to 开启.
                    App.Type(Class1.form1.userPage1.userSelectBox21, "22");
                    Assert.True(App.Pump(() => Class1.form1.userPage4.label14.Text == "过压保护"), Class1.form1.userPage4.label14.Text);
                    Assert.Equal("过压保护，已断开输出", Class1.form1.userPage4.label2.Text);
                    Assert.True(App.Pump(() => Class1.form1.userPage4.userButton22.button1.Text == "开启"));
                    App.Click(Class1.form1.userPage4.userButton21.button1);
                    // After the link is dropped and App.Link is called, the limit still reads
                    // 20.00 V.
                    App.Link();
                    Assert.Equal("20.00V", limits.userSelectBox21.InputText);
                }
            });
        }

        [Fact]
        public void EachLanguageButtonSwitchesBothWindowsAndRussianSwitchesTheFonts()
        {
            App.Run(() =>
            {
                App.Start();
                UserPage11 languages = Class1.form2.userPage11;
                App.Click(App.Find<UserButton1>(languages, "userButton12").button1);
                Assert.Equal("Basic ", Class1.form1.label2.Text);
                Assert.Equal("Upper Limit 24.00V", Class1.form1.userPage1.label2.Text);
                Assert.Equal("Language Setting", Class1.form2.Controls["label1"].Text);
                Assert.Equal("Open", Class1.form1.userPage4.userButton22.button1.Text);

                App.Click(App.Find<UserButton1>(languages, "userButton14").button1);
                Assert.Equal("Основы", Class1.form1.label2.Text);
                // Russian switches fonts in both forms, and Chinese restores 黑体.
                Assert.Equal("Arial Narrow", Class1.form1.label2.Font.OriginalFontName);
                Assert.Equal("Arial Narrow", Class1.form2.userPage12.label3.Font.OriginalFontName);

                App.Click(App.Find<UserButton1>(languages, "userButton11").button1);
                Assert.Equal("基础功能", Class1.form1.label2.Text);
                Assert.Equal("黑体", Class1.form1.label2.Font.OriginalFontName);
                // Chinese is saved as languageMode 0.
                Class1.config.saveConfig();
                Assert.Equal(0, (int)JObject.Parse(File.ReadAllText("config.json"))["languageMode"]);
            });
        }

        [Fact]
        public void BootSendsTheUpgradeCommandAndOffersARestart()
        {
            App.Run(() =>
            {
                App.Start();
                UserPage8 upgrade = Class1.form2.userPage8;
                App.Click(Class1.form1.label4);
                Assert.Equal("固件升级", Class1.form2.Controls["label1"].Text);
                Assert.StartsWith("点击“BOOT”按钮", upgrade.label1.Text);
                // Without a connection, BOOT only prompts and keeps its caption.
                App.Click(upgrade.userButton12.button1);
                Assert.Equal("未连接设备", App.Prompt());
                Assert.Equal("BOOT", upgrade.userButton12.button1.Text);

                using (Supply supply = App.Connect())
                {
                    App.Click(Class1.form1.label4);
                    App.Click(upgrade.userButton12.button1);
                    // Once connected, BOOT sends its frame and the button then offers a restart
                    // (重启).
                    Assert.True(supply.Received("F1 C0 00 01 01 02"));
                    Assert.Equal("重启", upgrade.userButton12.button1.Text);
                }
            });
        }
    }
}
